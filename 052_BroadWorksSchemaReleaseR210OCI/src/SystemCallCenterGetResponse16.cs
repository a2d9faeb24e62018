namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallCenterGetResponse16 : OCIDataResponse {
        
        private string defaultFromAddressField;
        
        private int statisticsSamplingPeriodMinutesField;
        
        private bool defaultEnableGuardTimerField;
        
        private int defaultGuardTimerSecondsField;
        
        private bool forceAgentUnavailableOnDNDActivationField;
        
        private bool forceAgentUnavailableOnPersonalCallsField;
        
        private bool forceAgentUnavailableOnBouncedCallLimitField;
        
        private int numberConsecutiveBouncedCallsToForceAgentUnavailableField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultFromAddress {
            get {
                return this.defaultFromAddressField;
            }
            set {
                this.defaultFromAddressField = value;
            }
        }
        
        public int statisticsSamplingPeriodMinutes {
            get {
                return this.statisticsSamplingPeriodMinutesField;
            }
            set {
                this.statisticsSamplingPeriodMinutesField = value;
            }
        }
        
        public bool defaultEnableGuardTimer {
            get {
                return this.defaultEnableGuardTimerField;
            }
            set {
                this.defaultEnableGuardTimerField = value;
            }
        }
        
        public int defaultGuardTimerSeconds {
            get {
                return this.defaultGuardTimerSecondsField;
            }
            set {
                this.defaultGuardTimerSecondsField = value;
            }
        }
        
        public bool forceAgentUnavailableOnDNDActivation {
            get {
                return this.forceAgentUnavailableOnDNDActivationField;
            }
            set {
                this.forceAgentUnavailableOnDNDActivationField = value;
            }
        }
        
        public bool forceAgentUnavailableOnPersonalCalls {
            get {
                return this.forceAgentUnavailableOnPersonalCallsField;
            }
            set {
                this.forceAgentUnavailableOnPersonalCallsField = value;
            }
        }
        
        public bool forceAgentUnavailableOnBouncedCallLimit {
            get {
                return this.forceAgentUnavailableOnBouncedCallLimitField;
            }
            set {
                this.forceAgentUnavailableOnBouncedCallLimitField = value;
            }
        }
        
        public int numberConsecutiveBouncedCallsToForceAgentUnavailable {
            get {
                return this.numberConsecutiveBouncedCallsToForceAgentUnavailableField;
            }
            set {
                this.numberConsecutiveBouncedCallsToForceAgentUnavailableField = value;
            }
        }
    }
}
