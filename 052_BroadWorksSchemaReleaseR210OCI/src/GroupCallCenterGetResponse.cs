namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class GroupCallCenterGetResponse : OCIDataResponse {
        
        private bool useSystemDefaultGuardTimerField;
        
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

        public bool useSystemDefaultGuardTimer {
            get {
                return this.useSystemDefaultGuardTimerField;
            }
            set {
                this.useSystemDefaultGuardTimerField = value;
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
    }
}
