namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserLDAPIntegrationGetDirectoryListRequest : OCIRequest {
        
        private string userIdField;
        
        private string searchKeyField;
        
        private LDAPPage pageField;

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
        public string searchKey {
            get {
                return this.searchKeyField;
            }
            set {
                this.searchKeyField = value;
            }
        }

        public LDAPPage page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
    }
}
