namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemThirdPartyVoiceMailSupportGetResponse17sp4 : OCIDataResponse {
        
        private bool overrideAltCallerIdForVMRetrievalField;
        
        private bool stripDiversionOnVMDestinationRetrievalField;
        
        public bool overrideAltCallerIdForVMRetrieval {
            get {
                return this.overrideAltCallerIdForVMRetrievalField;
            }
            set {
                this.overrideAltCallerIdForVMRetrievalField = value;
            }
        }
        
        public bool stripDiversionOnVMDestinationRetrieval {
            get {
                return this.stripDiversionOnVMDestinationRetrievalField;
            }
            set {
                this.stripDiversionOnVMDestinationRetrievalField = value;
            }
        }
    }
}
