namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserExecutiveAssistantGetResponse : OCIDataResponse {
        private bool enableDivertField;
        
        private string divertToPhoneNumberField;
        
        private OCITable executiveTableField;

        /// <remarks/>
        public bool enableDivert {
            get {
                return this.enableDivertField;
            }
            set {
                this.enableDivertField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string divertToPhoneNumber {
            get {
                return this.divertToPhoneNumberField;
            }
            set {
                this.divertToPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public OCITable executiveTable {
            get {
                return this.executiveTableField;
            }
            set {
                this.executiveTableField = value;
            }
        }
    }
}
