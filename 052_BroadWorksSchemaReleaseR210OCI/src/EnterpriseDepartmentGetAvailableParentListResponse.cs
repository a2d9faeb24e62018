namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to EnterpriseDepartmentGetAvailableParentListRequest.
    ///Contains a list of department keys and full path name available to be set as parent.
    ///Replaced by: EnterpriseDepartmentGetAvailableParentListResponse20
    ///</summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseDepartmentGetAvailableParentListResponse : OCIDataResponse {
        
        private DepartmentKey[] departmentKeyField;
        
        private string[] fullPathNameField;

        [System.Xml.Serialization.XmlElementAttribute("departmentKey")]
        public DepartmentKey[] departmentKey {
            get {
                return this.departmentKeyField;
            }
            set {
                this.departmentKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fullPathName", DataType="token")]
        public string[] fullPathName {
            get {
                return this.fullPathNameField;
            }
            set {
                this.fullPathNameField = value;
            }
        }
    }
}
