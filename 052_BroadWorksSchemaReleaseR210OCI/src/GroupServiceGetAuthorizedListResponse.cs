namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupServiceGetAuthorizedListResponse : OCIDataResponse {
        
        private string[] servicePackNameField;
        
        private GroupService[] groupServiceNameField;
        
        private UserService[] userServiceNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("servicePackName", DataType="token")]
        public string[] servicePackName {
            get {
                return this.servicePackNameField;
            }
            set {
                this.servicePackNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("groupServiceName")]
        public GroupService[] groupServiceName {
            get {
                return this.groupServiceNameField;
            }
            set {
                this.groupServiceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("userServiceName")]
        public UserService[] userServiceName {
            get {
                return this.userServiceNameField;
            }
            set {
                this.userServiceNameField = value;
            }
        }
    }
}
