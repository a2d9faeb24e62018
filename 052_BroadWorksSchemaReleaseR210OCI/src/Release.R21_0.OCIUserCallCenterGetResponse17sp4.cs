namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCallCenterGetResponse17sp4 : OCIDataResponse {
        
        private AgentACDState agentACDStateField;
        
        private bool agentACDStateFieldSpecified;
        
        private string agentUnavailableCodeField;
        
        private bool useDefaultGuardTimerField;
        
        private bool enableGuardTimerField;
        
        private int guardTimerSecondsField;
        
        private bool useSystemDefaultUnavailableSettingsField;
        
        private bool useSystemDefaultUnavailableSettingsFieldSpecified;
        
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
        
        private bool makeOutgoingCallsAsCallCenterField;
        
        private bool makeOutgoingCallsAsCallCenterFieldSpecified;
        
        private DNISKey outgoingCallDNISField;
        
        private OCITable callCenterTableField;

        public AgentACDState agentACDState {
            get {
                return this.agentACDStateField;
            }
            set {
                this.agentACDStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentACDStateSpecified {
            get {
                return this.agentACDStateFieldSpecified;
            }
            set {
                this.agentACDStateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string agentUnavailableCode {
            get {
                return this.agentUnavailableCodeField;
            }
            set {
                this.agentUnavailableCodeField = value;
            }
        }
        
        public bool useDefaultGuardTimer {
            get {
                return this.useDefaultGuardTimerField;
            }
            set {
                this.useDefaultGuardTimerField = value;
            }
        }
        
        public bool enableGuardTimer {
            get {
                return this.enableGuardTimerField;
            }
            set {
                this.enableGuardTimerField = value;
            }
        }
        
        public int guardTimerSeconds {
            get {
                return this.guardTimerSecondsField;
            }
            set {
                this.guardTimerSecondsField = value;
            }
        }
        
        public bool useSystemDefaultUnavailableSettings {
            get {
                return this.useSystemDefaultUnavailableSettingsField;
            }
            set {
                this.useSystemDefaultUnavailableSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemDefaultUnavailableSettingsSpecified {
            get {
                return this.useSystemDefaultUnavailableSettingsFieldSpecified;
            }
            set {
                this.useSystemDefaultUnavailableSettingsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnDNDActivationSpecified {
            get {
                return this.forceAgentUnavailableOnDNDActivationFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnDNDActivationFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnPersonalCallsSpecified {
            get {
                return this.forceAgentUnavailableOnPersonalCallsFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnPersonalCallsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnBouncedCallLimitSpecified {
            get {
                return this.forceAgentUnavailableOnBouncedCallLimitFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnBouncedCallLimitFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberConsecutiveBouncedCallsToForceAgentUnavailableSpecified {
            get {
                return this.numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified;
            }
            set {
                this.numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnNotReachableSpecified {
            get {
                return this.forceAgentUnavailableOnNotReachableFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnNotReachableFieldSpecified = value;
            }
        }
        
        public bool makeOutgoingCallsAsCallCenter {
            get {
                return this.makeOutgoingCallsAsCallCenterField;
            }
            set {
                this.makeOutgoingCallsAsCallCenterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool makeOutgoingCallsAsCallCenterSpecified {
            get {
                return this.makeOutgoingCallsAsCallCenterFieldSpecified;
            }
            set {
                this.makeOutgoingCallsAsCallCenterFieldSpecified = value;
            }
        }
        
        public DNISKey outgoingCallDNIS {
            get {
                return this.outgoingCallDNISField;
            }
            set {
                this.outgoingCallDNISField = value;
            }
        }
        
        public OCITable callCenterTable {
            get {
                return this.callCenterTableField;
            }
            set {
                this.callCenterTableField = value;
            }
        }
    }
}
