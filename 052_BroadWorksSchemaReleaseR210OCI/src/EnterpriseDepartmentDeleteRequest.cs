namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseDepartmentDeleteRequest : OCIRequest {
        
        private string enterpriseIdField;
        
        private string departmentNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string enterpriseId {
            get {
                return this.enterpriseIdField;
            }
            set {
                this.enterpriseIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string departmentName {
            get {
                return this.departmentNameField;
            }
            set {
                this.departmentNameField = value;
            }
        }
    }
}
