namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemThirdPartyVoiceMailSupportModifyRequest : OCIRequest {
        
        private bool overrideAltCallerIdForVMRetrievalField;
        
        private bool overrideAltCallerIdForVMRetrievalFieldSpecified;
        
        private bool stripDiversionOnVMDestinationRetrievalField;
        
        private bool stripDiversionOnVMDestinationRetrievalFieldSpecified;
        
        /// <remarks/>
        public bool overrideAltCallerIdForVMRetrieval {
            get {
                return this.overrideAltCallerIdForVMRetrievalField;
            }
            set {
                this.overrideAltCallerIdForVMRetrievalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overrideAltCallerIdForVMRetrievalSpecified {
            get {
                return this.overrideAltCallerIdForVMRetrievalFieldSpecified;
            }
            set {
                this.overrideAltCallerIdForVMRetrievalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool stripDiversionOnVMDestinationRetrieval {
            get {
                return this.stripDiversionOnVMDestinationRetrievalField;
            }
            set {
                this.stripDiversionOnVMDestinationRetrievalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stripDiversionOnVMDestinationRetrievalSpecified {
            get {
                return this.stripDiversionOnVMDestinationRetrievalFieldSpecified;
            }
            set {
                this.stripDiversionOnVMDestinationRetrievalFieldSpecified = value;
            }
        }
    }
}
