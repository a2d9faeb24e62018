namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupFlexibleSeatingAccessDeviceGetListResponse : OCIDataResponse {
        private GroupFlexibleSeatingAccessDeviceGetListResponseAvailableAccessDevice[] availableAccessDeviceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("availableAccessDevice")]
        public GroupFlexibleSeatingAccessDeviceGetListResponseAvailableAccessDevice[] availableAccessDevice {
            get {
                return this.availableAccessDeviceField;
            }
            set {
                this.availableAccessDeviceField = value;
            }
        }
    }
}
