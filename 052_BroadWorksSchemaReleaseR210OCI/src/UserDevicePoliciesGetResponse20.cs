namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserDevicePoliciesGetResponse20 : OCIDataResponse {
        
        private UserDevicePolicyLineMode lineModeField;
        
        private bool enableDeviceFeatureSynchronizationField;
        
        private bool enableDndField;
        
        private bool enableCallForwardingAlwaysField;
        
        private bool enableCallForwardingBusyField;
        
        private bool enableCallForwardingNoAnswerField;
        
        private bool enableAcdField;
        
        private bool enableExecutiveField;
        
        private bool enableExecutiveAssistantField;
        
        private bool enableSecurityClassificationField;
        
        private bool enableCallRecordingField;
        
        public UserDevicePolicyLineMode lineMode {
            get {
                return this.lineModeField;
            }
            set {
                this.lineModeField = value;
            }
        }
        
        public bool enableDeviceFeatureSynchronization {
            get {
                return this.enableDeviceFeatureSynchronizationField;
            }
            set {
                this.enableDeviceFeatureSynchronizationField = value;
            }
        }
        
        public bool enableDnd {
            get {
                return this.enableDndField;
            }
            set {
                this.enableDndField = value;
            }
        }
        
        public bool enableCallForwardingAlways {
            get {
                return this.enableCallForwardingAlwaysField;
            }
            set {
                this.enableCallForwardingAlwaysField = value;
            }
        }
        
        public bool enableCallForwardingBusy {
            get {
                return this.enableCallForwardingBusyField;
            }
            set {
                this.enableCallForwardingBusyField = value;
            }
        }
        
        public bool enableCallForwardingNoAnswer {
            get {
                return this.enableCallForwardingNoAnswerField;
            }
            set {
                this.enableCallForwardingNoAnswerField = value;
            }
        }
        
        public bool enableAcd {
            get {
                return this.enableAcdField;
            }
            set {
                this.enableAcdField = value;
            }
        }
        
        public bool enableExecutive {
            get {
                return this.enableExecutiveField;
            }
            set {
                this.enableExecutiveField = value;
            }
        }
        
        public bool enableExecutiveAssistant {
            get {
                return this.enableExecutiveAssistantField;
            }
            set {
                this.enableExecutiveAssistantField = value;
            }
        }
        
        public bool enableSecurityClassification {
            get {
                return this.enableSecurityClassificationField;
            }
            set {
                this.enableSecurityClassificationField = value;
            }
        }
        
        public bool enableCallRecording {
            get {
                return this.enableCallRecordingField;
            }
            set {
                this.enableCallRecordingField = value;
            }
        }
    }
}
