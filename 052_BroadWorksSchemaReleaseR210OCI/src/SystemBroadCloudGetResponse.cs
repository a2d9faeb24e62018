namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemBroadCloudGetResponse : OCIDataResponse {
        
        private string provisioningUrlField;
        
        private string provisioningUserIdField;
        
        private bool enableSynchronizationField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string provisioningUrl {
            get {
                return this.provisioningUrlField;
            }
            set {
                this.provisioningUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string provisioningUserId {
            get {
                return this.provisioningUserIdField;
            }
            set {
                this.provisioningUserIdField = value;
            }
        }
        
        public bool enableSynchronization {
            get {
                return this.enableSynchronizationField;
            }
            set {
                this.enableSynchronizationField = value;
            }
        }
    }
}
