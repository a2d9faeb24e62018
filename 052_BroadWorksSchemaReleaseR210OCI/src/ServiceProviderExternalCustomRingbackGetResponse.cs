namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderExternalCustomRingbackGetResponse : OCIDataResponse {
        
        private string prefixDigitsField;
        
        private string serverNetAddressField;
        
        private int serverPortField;
        
        private bool serverPortFieldSpecified;
        
        private int timeoutSecondsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string prefixDigits {
            get {
                return this.prefixDigitsField;
            }
            set {
                this.prefixDigitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serverNetAddress {
            get {
                return this.serverNetAddressField;
            }
            set {
                this.serverNetAddressField = value;
            }
        }
        
        /// <remarks/>
        public int serverPort {
            get {
                return this.serverPortField;
            }
            set {
                this.serverPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serverPortSpecified {
            get {
                return this.serverPortFieldSpecified;
            }
            set {
                this.serverPortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int timeoutSeconds {
            get {
                return this.timeoutSecondsField;
            }
            set {
                this.timeoutSecondsField = value;
            }
        }
    }
}
