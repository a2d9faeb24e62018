namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAdminGetListResponse : OCIDataResponse {
        private OCITable groupAdminTableField;
        
        public OCITable groupAdminTable {
            get {
                return this.groupAdminTableField;
            }
            set {
                this.groupAdminTableField = value;
            }
        }
    }
}
