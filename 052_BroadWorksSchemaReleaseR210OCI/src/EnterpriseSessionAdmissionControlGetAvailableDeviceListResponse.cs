namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to the EnterpriseSessionAdmissionControlGetAvailableDeviceListRequest.
    ///Contains a list of enterprise access devices available for the specified enterprise and SAC group.
    ///Replaced by: EnterpriseSessionAdmissionControlGetAvailableDeviceListResponse20V2
    ///</summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseSessionAdmissionControlGetAvailableDeviceListResponse : OCIDataResponse {
        
        private EnterpriseAccessDevice[] accessDeviceField;

        [System.Xml.Serialization.XmlElementAttribute("accessDevice")]
        public EnterpriseAccessDevice[] accessDevice {
            get {
                return this.accessDeviceField;
            }
            set {
                this.accessDeviceField = value;
            }
        }
    }
}
