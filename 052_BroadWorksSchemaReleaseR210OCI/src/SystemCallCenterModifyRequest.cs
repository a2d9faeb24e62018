using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallCenterModifyRequest : OCIRequest {
        
        private string defaultFromAddressField;
        
        private int statisticsSamplingPeriodMinutesField;
        
        private bool statisticsSamplingPeriodMinutesFieldSpecified;
        
        private bool defaultEnableGuardTimerField;
        
        private bool defaultEnableGuardTimerFieldSpecified;
        
        private int defaultGuardTimerSecondsField;
        
        private bool defaultGuardTimerSecondsFieldSpecified;
        
        private bool forceAgentUnavailableOnDNDActivationField;
        
        private bool forceAgentUnavailableOnDNDActivationFieldSpecified;
        
        private bool forceAgentUnavailableOnPersonalCallsField;
        
        private bool forceAgentUnavailableOnPersonalCallsFieldSpecified;
        
        private bool forceAgentUnavailableOnBouncedCallLimitField;
        
        private bool forceAgentUnavailableOnBouncedCallLimitFieldSpecified;
        
        private int numberConsecutiveBouncedCallsToForceAgentUnavailableField;
        
        private bool numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified;
        
        private bool forceAgentUnavailableOnNotReachableField;
        
        private bool forceAgentUnavailableOnNotReachableFieldSpecified;
        
        private bool defaultPlayRingWhenOfferCallField;
        
        private bool defaultPlayRingWhenOfferCallFieldSpecified;
        
        private CallCenterUniformCallDistributionPolicyScope uniformCallDistributionPolicyScopeField;
        
        private bool uniformCallDistributionPolicyScopeFieldSpecified;
        
        private int callHandlingSamplingPeriodMinutesField;
        
        private bool callHandlingSamplingPeriodMinutesFieldSpecified;
        
        private int callHandlingMinimumSamplingSizeField;
        
        private bool callHandlingMinimumSamplingSizeFieldSpecified;
        
        private bool playToneToAgentForEmergencyCallField;
        
        private bool playToneToAgentForEmergencyCallFieldSpecified;
        
        private string emergencyCallCLIDPrefixField;
        
        private int thresholdCrossingNotificationEmailGuardTimerSecondsField;
        
        private bool thresholdCrossingNotificationEmailGuardTimerSecondsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultFromAddress {
            get {
                return this.defaultFromAddressField;
            }
            set {
                this.defaultFromAddressField = value;
            }
        }
        
        /// <remarks/>
        public int statisticsSamplingPeriodMinutes {
            get {
                return this.statisticsSamplingPeriodMinutesField;
            }
            set {
                this.statisticsSamplingPeriodMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statisticsSamplingPeriodMinutesSpecified {
            get {
                return this.statisticsSamplingPeriodMinutesFieldSpecified;
            }
            set {
                this.statisticsSamplingPeriodMinutesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool defaultEnableGuardTimer {
            get {
                return this.defaultEnableGuardTimerField;
            }
            set {
                this.defaultEnableGuardTimerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultEnableGuardTimerSpecified {
            get {
                return this.defaultEnableGuardTimerFieldSpecified;
            }
            set {
                this.defaultEnableGuardTimerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int defaultGuardTimerSeconds {
            get {
                return this.defaultGuardTimerSecondsField;
            }
            set {
                this.defaultGuardTimerSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultGuardTimerSecondsSpecified {
            get {
                return this.defaultGuardTimerSecondsFieldSpecified;
            }
            set {
                this.defaultGuardTimerSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forceAgentUnavailableOnDNDActivation {
            get {
                return this.forceAgentUnavailableOnDNDActivationField;
            }
            set {
                this.forceAgentUnavailableOnDNDActivationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnDNDActivationSpecified {
            get {
                return this.forceAgentUnavailableOnDNDActivationFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnDNDActivationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forceAgentUnavailableOnPersonalCalls {
            get {
                return this.forceAgentUnavailableOnPersonalCallsField;
            }
            set {
                this.forceAgentUnavailableOnPersonalCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnPersonalCallsSpecified {
            get {
                return this.forceAgentUnavailableOnPersonalCallsFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnPersonalCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forceAgentUnavailableOnBouncedCallLimit {
            get {
                return this.forceAgentUnavailableOnBouncedCallLimitField;
            }
            set {
                this.forceAgentUnavailableOnBouncedCallLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnBouncedCallLimitSpecified {
            get {
                return this.forceAgentUnavailableOnBouncedCallLimitFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnBouncedCallLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int numberConsecutiveBouncedCallsToForceAgentUnavailable {
            get {
                return this.numberConsecutiveBouncedCallsToForceAgentUnavailableField;
            }
            set {
                this.numberConsecutiveBouncedCallsToForceAgentUnavailableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberConsecutiveBouncedCallsToForceAgentUnavailableSpecified {
            get {
                return this.numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified;
            }
            set {
                this.numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forceAgentUnavailableOnNotReachable {
            get {
                return this.forceAgentUnavailableOnNotReachableField;
            }
            set {
                this.forceAgentUnavailableOnNotReachableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnNotReachableSpecified {
            get {
                return this.forceAgentUnavailableOnNotReachableFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnNotReachableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool defaultPlayRingWhenOfferCall {
            get {
                return this.defaultPlayRingWhenOfferCallField;
            }
            set {
                this.defaultPlayRingWhenOfferCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultPlayRingWhenOfferCallSpecified {
            get {
                return this.defaultPlayRingWhenOfferCallFieldSpecified;
            }
            set {
                this.defaultPlayRingWhenOfferCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterUniformCallDistributionPolicyScope uniformCallDistributionPolicyScope {
            get {
                return this.uniformCallDistributionPolicyScopeField;
            }
            set {
                this.uniformCallDistributionPolicyScopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool uniformCallDistributionPolicyScopeSpecified {
            get {
                return this.uniformCallDistributionPolicyScopeFieldSpecified;
            }
            set {
                this.uniformCallDistributionPolicyScopeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int callHandlingSamplingPeriodMinutes {
            get {
                return this.callHandlingSamplingPeriodMinutesField;
            }
            set {
                this.callHandlingSamplingPeriodMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callHandlingSamplingPeriodMinutesSpecified {
            get {
                return this.callHandlingSamplingPeriodMinutesFieldSpecified;
            }
            set {
                this.callHandlingSamplingPeriodMinutesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int callHandlingMinimumSamplingSize {
            get {
                return this.callHandlingMinimumSamplingSizeField;
            }
            set {
                this.callHandlingMinimumSamplingSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callHandlingMinimumSamplingSizeSpecified {
            get {
                return this.callHandlingMinimumSamplingSizeFieldSpecified;
            }
            set {
                this.callHandlingMinimumSamplingSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool playToneToAgentForEmergencyCall {
            get {
                return this.playToneToAgentForEmergencyCallField;
            }
            set {
                this.playToneToAgentForEmergencyCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playToneToAgentForEmergencyCallSpecified {
            get {
                return this.playToneToAgentForEmergencyCallFieldSpecified;
            }
            set {
                this.playToneToAgentForEmergencyCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string emergencyCallCLIDPrefix {
            get {
                return this.emergencyCallCLIDPrefixField;
            }
            set {
                this.emergencyCallCLIDPrefixField = value;
            }
        }
        
        /// <remarks/>
        public int thresholdCrossingNotificationEmailGuardTimerSeconds {
            get {
                return this.thresholdCrossingNotificationEmailGuardTimerSecondsField;
            }
            set {
                this.thresholdCrossingNotificationEmailGuardTimerSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thresholdCrossingNotificationEmailGuardTimerSecondsSpecified {
            get {
                return this.thresholdCrossingNotificationEmailGuardTimerSecondsFieldSpecified;
            }
            set {
                this.thresholdCrossingNotificationEmailGuardTimerSecondsFieldSpecified = value;
            }
        }
    }
}
