namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CPEDeviceOptionsRead21sp1 {
        
        private bool enableMonitoringField;
        
        private AccessDeviceEnhancedConfigurationType14 configTypeField;
        
        private bool configTypeFieldSpecified;
        
        private string systemFileNameField;
        
        private string deviceFileFormatField;
        
        private DeviceManagementDeviceTypeOptionsRead21sp1 deviceManagementDeviceTypeOptionsField;
        
        /// <remarks/>
        public bool enableMonitoring {
            get {
                return this.enableMonitoringField;
            }
            set {
                this.enableMonitoringField = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceEnhancedConfigurationType14 configType {
            get {
                return this.configTypeField;
            }
            set {
                this.configTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool configTypeSpecified {
            get {
                return this.configTypeFieldSpecified;
            }
            set {
                this.configTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string systemFileName {
            get {
                return this.systemFileNameField;
            }
            set {
                this.systemFileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceFileFormat {
            get {
                return this.deviceFileFormatField;
            }
            set {
                this.deviceFileFormatField = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementDeviceTypeOptionsRead21sp1 deviceManagementDeviceTypeOptions {
            get {
                return this.deviceManagementDeviceTypeOptionsField;
            }
            set {
                this.deviceManagementDeviceTypeOptionsField = value;
            }
        }
    }
}
