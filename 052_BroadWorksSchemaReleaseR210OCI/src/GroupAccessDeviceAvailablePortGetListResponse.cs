namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to GroupAccessDeviceAvailablePortGetListRequest.
    ///Contains a list of available port numbers on a specified access device.
    ///</summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAccessDeviceAvailablePortGetListResponse : OCIDataResponse {
        
        private int[] portNumberField;

        [System.Xml.Serialization.XmlElementAttribute("portNumber")]
        public int[] portNumber {
            get {
                return this.portNumberField;
            }
            set {
                this.portNumberField = value;
            }
        }
    }
}
