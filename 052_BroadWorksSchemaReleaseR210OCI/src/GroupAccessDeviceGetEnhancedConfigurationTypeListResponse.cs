namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to GroupAccessDeviceGetEnhancedConfigurationTypeListRequest.
    ///Contains a list of device types with at least one configuration type.
    ///</summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAccessDeviceGetEnhancedConfigurationTypeListResponse : OCIDataResponse {
        
        private string[] deviceTypeField;

        [System.Xml.Serialization.XmlElementAttribute("deviceType", DataType="token")]
        public string[] deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
    }
}
