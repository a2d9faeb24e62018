namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CPEDeviceOptions16 {
        
        private bool enableMonitoringField;
        
        private CPEDeviceResetEventType resetEventField;
        
        private bool resetEventFieldSpecified;
        
        private AccessDeviceEnhancedConfigurationType14 configTypeField;
        
        private string systemFileNameField;
        
        private string deviceFileFormatField;
        
        private DeviceManagementDeviceTypeOptions16 deviceManagementDeviceTypeOptionsField;
        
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
        public CPEDeviceResetEventType resetEvent {
            get {
                return this.resetEventField;
            }
            set {
                this.resetEventField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resetEventSpecified {
            get {
                return this.resetEventFieldSpecified;
            }
            set {
                this.resetEventFieldSpecified = value;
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
        public DeviceManagementDeviceTypeOptions16 deviceManagementDeviceTypeOptions {
            get {
                return this.deviceManagementDeviceTypeOptionsField;
            }
            set {
                this.deviceManagementDeviceTypeOptionsField = value;
            }
        }
    }
}
