namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseDepartmentGetListRequest : OCIRequest {
        
        private string enterpriseIdField;
        
        private bool includeGroupDepartmentsField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string enterpriseId {
            get {
                return this.enterpriseIdField;
            }
            set {
                this.enterpriseIdField = value;
            }
        }
        
        public bool includeGroupDepartments {
            get {
                return this.includeGroupDepartmentsField;
            }
            set {
                this.includeGroupDepartmentsField = value;
            }
        }
    }
}
