namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDeviceManagementGetAccessDeviceCountForDeviceTypeRequest : OCIRequest {
        
        private string deviceTypeField;
        
        private bool countOnlyResetSupportedDeviceField;
        
        private bool countOnlyResetSupportedDeviceFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool countOnlyResetSupportedDevice {
            get {
                return this.countOnlyResetSupportedDeviceField;
            }
            set {
                this.countOnlyResetSupportedDeviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool countOnlyResetSupportedDeviceSpecified {
            get {
                return this.countOnlyResetSupportedDeviceFieldSpecified;
            }
            set {
                this.countOnlyResetSupportedDeviceFieldSpecified = value;
            }
        }
    }
}
