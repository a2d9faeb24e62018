namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemDeviceManagementInProgressAndPendingEventCancelRequestCancelMultipleEvents {
        
        private DeviceManagementEventStatusForCancel dmEventStatusForCancelField;
        
        private bool dmEventStatusForCancelFieldSpecified;
        
        private DeviceManagementEventAction dmEventActionField;
        
        private bool dmEventActionFieldSpecified;
        
        private DeviceManagementEventLevel dmEventLevelField;
        
        private bool dmEventLevelFieldSpecified;
        
        private DeviceManagementEventType dmEventTypeField;
        
        private bool dmEventTypeFieldSpecified;
        
        /// <remarks/>
        public DeviceManagementEventStatusForCancel dmEventStatusForCancel {
            get {
                return this.dmEventStatusForCancelField;
            }
            set {
                this.dmEventStatusForCancelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dmEventStatusForCancelSpecified {
            get {
                return this.dmEventStatusForCancelFieldSpecified;
            }
            set {
                this.dmEventStatusForCancelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementEventAction dmEventAction {
            get {
                return this.dmEventActionField;
            }
            set {
                this.dmEventActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dmEventActionSpecified {
            get {
                return this.dmEventActionFieldSpecified;
            }
            set {
                this.dmEventActionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementEventLevel dmEventLevel {
            get {
                return this.dmEventLevelField;
            }
            set {
                this.dmEventLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dmEventLevelSpecified {
            get {
                return this.dmEventLevelFieldSpecified;
            }
            set {
                this.dmEventLevelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementEventType dmEventType {
            get {
                return this.dmEventTypeField;
            }
            set {
                this.dmEventTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dmEventTypeSpecified {
            get {
                return this.dmEventTypeFieldSpecified;
            }
            set {
                this.dmEventTypeFieldSpecified = value;
            }
        }
    }
}
