using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderAccessDeviceCustomTagGetListResponse : OCIDataResponse {
        
        private OCITable deviceCustomTagsTableField;
        
        /// <remarks/>
        public OCITable deviceCustomTagsTable {
            get {
                return this.deviceCustomTagsTableField;
            }
            set {
                this.deviceCustomTagsTableField = value;
            }
        }
    }
}
