using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderAccessDeviceFileGetListResponse14sp8 : OCIDataResponse {
        
        private OCITable deviceFilesTableField;
        
        /// <remarks/>
        public OCITable deviceFilesTable {
            get {
                return this.deviceFilesTableField;
            }
            set {
                this.deviceFilesTableField = value;
            }
        }
    }
}
