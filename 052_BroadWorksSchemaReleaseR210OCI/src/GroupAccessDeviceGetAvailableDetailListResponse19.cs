namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to GroupAccessDeviceGetAvailableDetailListRequest19.
    ///The response contains the detailed information of the available access devices for the specified user.
    ///</summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAccessDeviceGetAvailableDetailListResponse19 : OCIDataResponse {
        
        private GroupAccessDeviceGetAvailableDetailListResponse19AvailableAccessDevice[] availableAccessDeviceField;

        [System.Xml.Serialization.XmlElementAttribute("availableAccessDevice")]
        public GroupAccessDeviceGetAvailableDetailListResponse19AvailableAccessDevice[] availableAccessDevice {
            get {
                return this.availableAccessDeviceField;
            }
            set {
                this.availableAccessDeviceField = value;
            }
        }
    }
}
