namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserRemoteOfficeGetResponse : OCIDataResponse {
        
        private bool isActiveField;
        
        private string remoteOfficePhoneNumberField;
        
        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string remoteOfficePhoneNumber {
            get {
                return this.remoteOfficePhoneNumberField;
            }
            set {
                this.remoteOfficePhoneNumberField = value;
            }
        }
    }
}
