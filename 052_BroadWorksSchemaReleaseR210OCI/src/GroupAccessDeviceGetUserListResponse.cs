namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAccessDeviceGetUserListResponse : OCIDataResponse {
        private OCITable deviceUserTableField;
        
        public OCITable deviceUserTable {
            get {
                return this.deviceUserTableField;
            }
            set {
                this.deviceUserTableField = value;
            }
        }
    }
}
