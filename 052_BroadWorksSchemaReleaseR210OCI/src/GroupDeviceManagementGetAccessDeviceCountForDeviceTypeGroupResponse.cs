namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupDeviceManagementGetAccessDeviceCountForDeviceTypeGroupResponse : OCIDataResponse {
        
        private int accessDeviceCountField;
        
        public int accessDeviceCount {
            get {
                return this.accessDeviceCountField;
            }
            set {
                this.accessDeviceCountField = value;
            }
        }
    }
}
