namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemInCallServiceActivationGetResponse : OCIDataResponse {
        
        private string defaultActivationDigitsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultActivationDigits {
            get {
                return this.defaultActivationDigitsField;
            }
            set {
                this.defaultActivationDigitsField = value;
            }
        }
    }
}
