namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallCenterGetResponse17sp4 : OCIDataResponse {
        
        private string defaultFromAddressField;
        
        private int statisticsSamplingPeriodMinutesField;
        
        private bool defaultEnableGuardTimerField;
        
        private int defaultGuardTimerSecondsField;
        
        private bool forceAgentUnavailableOnDNDActivationField;
        
        private bool forceAgentUnavailableOnPersonalCallsField;
        
        private bool forceAgentUnavailableOnBouncedCallLimitField;
        
        private int numberConsecutiveBouncedCallsToForceAgentUnavailableField;
        
        private bool forceAgentUnavailableOnNotReachableField;
        
        private bool defaultPlayRingWhenOfferCallField;
        
        private CallCenterUniformCallDistributionPolicyScope uniformCallDistributionPolicyScopeField;
        
        private int callHandlingSamplingPeriodMinutesField;
        
        private int callHandlingMinimumSamplingSizeField;
        
        private bool playToneToAgentForEmergencyCallField;
        
        private string emergencyCallCLIDPrefixField;
        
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
        
        public bool forceAgentUnavailableOnNotReachable {
            get {
                return this.forceAgentUnavailableOnNotReachableField;
            }
            set {
                this.forceAgentUnavailableOnNotReachableField = value;
            }
        }
        
        public bool defaultPlayRingWhenOfferCall {
            get {
                return this.defaultPlayRingWhenOfferCallField;
            }
            set {
                this.defaultPlayRingWhenOfferCallField = value;
            }
        }
        
        public CallCenterUniformCallDistributionPolicyScope uniformCallDistributionPolicyScope {
            get {
                return this.uniformCallDistributionPolicyScopeField;
            }
            set {
                this.uniformCallDistributionPolicyScopeField = value;
            }
        }
        
        public int callHandlingSamplingPeriodMinutes {
            get {
                return this.callHandlingSamplingPeriodMinutesField;
            }
            set {
                this.callHandlingSamplingPeriodMinutesField = value;
            }
        }
        
        public int callHandlingMinimumSamplingSize {
            get {
                return this.callHandlingMinimumSamplingSizeField;
            }
            set {
                this.callHandlingMinimumSamplingSizeField = value;
            }
        }
        
        public bool playToneToAgentForEmergencyCall {
            get {
                return this.playToneToAgentForEmergencyCallField;
            }
            set {
                this.playToneToAgentForEmergencyCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string emergencyCallCLIDPrefix {
            get {
                return this.emergencyCallCLIDPrefixField;
            }
            set {
                this.emergencyCallCLIDPrefixField = value;
            }
        }
    }
}
