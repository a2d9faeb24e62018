namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserLDAPIntegrationGetDirectoryEntryRequest : OCIRequest {
        
        private string userIdField;
        
        private string entryNameField;

        [ System.Xml.Serialization.XmlElementAttribute(DataType="token") ]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [ System.Xml.Serialization.XmlElementAttribute(DataType="token") ]
        public string entryName {
            get {
                return this.entryNameField;
            }
            set {
                this.entryNameField = value;
            }
        }
    }
}
