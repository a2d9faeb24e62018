namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderInCallServiceActivationGetResponse17 : OCIDataResponse {
        
        private string flashActivationDigitsField;
        
        private string callTransferActivationDigitsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string flashActivationDigits {
            get {
                return this.flashActivationDigitsField;
            }
            set {
                this.flashActivationDigitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callTransferActivationDigits {
            get {
                return this.callTransferActivationDigitsField;
            }
            set {
                this.callTransferActivationDigitsField = value;
            }
        }
    }
}
