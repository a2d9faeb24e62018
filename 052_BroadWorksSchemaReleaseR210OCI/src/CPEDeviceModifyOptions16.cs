namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CPEDeviceModifyOptions16 {
        
        private bool enableMonitoringField;
        
        private bool enableMonitoringFieldSpecified;
        
        private System.Nullable<CPEDeviceResetEventType> resetEventField;
        
        private bool resetEventFieldSpecified;
        
        private DeviceManagementDeviceTypeModifyOptions16 deviceManagementDeviceTypeOptionsField;
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMonitoringSpecified {
            get {
                return this.enableMonitoringFieldSpecified;
            }
            set {
                this.enableMonitoringFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<CPEDeviceResetEventType> resetEvent {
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
        public DeviceManagementDeviceTypeModifyOptions16 deviceManagementDeviceTypeOptions {
            get {
                return this.deviceManagementDeviceTypeOptionsField;
            }
            set {
                this.deviceManagementDeviceTypeOptionsField = value;
            }
        }
    }
}
