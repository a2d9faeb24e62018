namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupDeviceManagementEventGetListResponse : OCIDataResponse {
        
        private OCITable eventTableField;
        
        public OCITable eventTable {
            get {
                return this.eventTableField;
            }
            set {
                this.eventTableField = value;
            }
        }
    }
}
