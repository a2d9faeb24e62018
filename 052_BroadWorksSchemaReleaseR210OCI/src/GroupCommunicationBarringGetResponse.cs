namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCommunicationBarringGetResponse : OCIDataResponse {
        private bool useDefaultServiceProviderProfileField;
        
        private string profileField;
        
        public bool useDefaultServiceProviderProfile {
            get {
                return this.useDefaultServiceProviderProfileField;
            }
            set {
                this.useDefaultServiceProviderProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
    }
}
