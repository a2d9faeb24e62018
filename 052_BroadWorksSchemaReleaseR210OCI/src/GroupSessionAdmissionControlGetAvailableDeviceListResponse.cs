namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupSessionAdmissionControlGetAvailableDeviceListResponse : OCIDataResponse {
        
        private AccessDevice[] accessDeviceField;
        
        [System.Xml.Serialization.XmlElementAttribute("accessDevice")]
        public AccessDevice[] accessDevice {
            get {
                return this.accessDeviceField;
            }
            set {
                this.accessDeviceField = value;
            }
        }
    }
}
