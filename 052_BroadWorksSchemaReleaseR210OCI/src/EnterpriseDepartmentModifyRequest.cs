namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseDepartmentModifyRequest : OCIRequest {
        
        private string enterpriseIdField;
        
        private string departmentNameField;
        
        private string newDepartmentNameField;
        
        private EnterpriseDepartmentKey newParentDepartmentKeyField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newDepartmentName {
            get {
                return this.newDepartmentNameField;
            }
            set {
                this.newDepartmentNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public EnterpriseDepartmentKey newParentDepartmentKey {
            get {
                return this.newParentDepartmentKeyField;
            }
            set {
                this.newParentDepartmentKeyField = value;
            }
        }
    }
}
