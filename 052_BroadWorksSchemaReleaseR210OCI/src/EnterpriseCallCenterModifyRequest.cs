namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseCallCenterModifyRequest : OCIRequest
    {

        private string serviceProviderIdField;

        private bool useSystemDefaultGuardTimerField;

        private bool useSystemDefaultGuardTimerFieldSpecified;

        private bool enableGuardTimerField;

        private bool enableGuardTimerFieldSpecified;

        private int guardTimerSecondsField;

        private bool guardTimerSecondsFieldSpecified;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }

        /// <remarks/>
        public bool useSystemDefaultGuardTimer
        {
            get
            {
                return this.useSystemDefaultGuardTimerField;
            }
            set
            {
                this.useSystemDefaultGuardTimerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemDefaultGuardTimerSpecified
        {
            get
            {
                return this.useSystemDefaultGuardTimerFieldSpecified;
            }
            set
            {
                this.useSystemDefaultGuardTimerFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool enableGuardTimer
        {
            get
            {
                return this.enableGuardTimerField;
            }
            set
            {
                this.enableGuardTimerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGuardTimerSpecified
        {
            get
            {
                return this.enableGuardTimerFieldSpecified;
            }
            set
            {
                this.enableGuardTimerFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int guardTimerSeconds
        {
            get
            {
                return this.guardTimerSecondsField;
            }
            set
            {
                this.guardTimerSecondsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guardTimerSecondsSpecified
        {
            get
            {
                return this.guardTimerSecondsFieldSpecified;
            }
            set
            {
                this.guardTimerSecondsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool useSystemDefaultUnavailableSettings
        {
            get
            {
                return this.useSystemDefaultUnavailableSettingsField;
            }
            set
            {
                this.useSystemDefaultUnavailableSettingsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemDefaultUnavailableSettingsSpecified
        {
            get
            {
                return this.useSystemDefaultUnavailableSettingsFieldSpecified;
            }
            set
            {
                this.useSystemDefaultUnavailableSettingsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool forceAgentUnavailableOnDNDActivation
        {
            get
            {
                return this.forceAgentUnavailableOnDNDActivationField;
            }
            set
            {
                this.forceAgentUnavailableOnDNDActivationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnDNDActivationSpecified
        {
            get
            {
                return this.forceAgentUnavailableOnDNDActivationFieldSpecified;
            }
            set
            {
                this.forceAgentUnavailableOnDNDActivationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool forceAgentUnavailableOnPersonalCalls
        {
            get
            {
                return this.forceAgentUnavailableOnPersonalCallsField;
            }
            set
            {
                this.forceAgentUnavailableOnPersonalCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnPersonalCallsSpecified
        {
            get
            {
                return this.forceAgentUnavailableOnPersonalCallsFieldSpecified;
            }
            set
            {
                this.forceAgentUnavailableOnPersonalCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool forceAgentUnavailableOnBouncedCallLimit
        {
            get
            {
                return this.forceAgentUnavailableOnBouncedCallLimitField;
            }
            set
            {
                this.forceAgentUnavailableOnBouncedCallLimitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnBouncedCallLimitSpecified
        {
            get
            {
                return this.forceAgentUnavailableOnBouncedCallLimitFieldSpecified;
            }
            set
            {
                this.forceAgentUnavailableOnBouncedCallLimitFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int numberConsecutiveBouncedCallsToForceAgentUnavailable
        {
            get
            {
                return this.numberConsecutiveBouncedCallsToForceAgentUnavailableField;
            }
            set
            {
                this.numberConsecutiveBouncedCallsToForceAgentUnavailableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberConsecutiveBouncedCallsToForceAgentUnavailableSpecified
        {
            get
            {
                return this.numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified;
            }
            set
            {
                this.numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool forceAgentUnavailableOnNotReachable
        {
            get
            {
                return this.forceAgentUnavailableOnNotReachableField;
            }
            set
            {
                this.forceAgentUnavailableOnNotReachableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnNotReachableSpecified
        {
            get
            {
                return this.forceAgentUnavailableOnNotReachableFieldSpecified;
            }
            set
            {
                this.forceAgentUnavailableOnNotReachableFieldSpecified = value;
            }
        }
    }
}
