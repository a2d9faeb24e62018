namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemInCallServiceActivationGetResponse17 : OCIDataResponse {
        
        private string defaultFlashActivationDigitsField;
        
        private string defaultCallTransferActivationDigitsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultFlashActivationDigits {
            get {
                return this.defaultFlashActivationDigitsField;
            }
            set {
                this.defaultFlashActivationDigitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultCallTransferActivationDigits {
            get {
                return this.defaultCallTransferActivationDigitsField;
            }
            set {
                this.defaultCallTransferActivationDigitsField = value;
            }
        }
    }
}
