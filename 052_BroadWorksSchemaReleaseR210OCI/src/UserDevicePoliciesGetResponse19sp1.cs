namespace BroadWorksSchema.Release.R21_0.OCI
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserDevicePoliciesGetResponse19sp1 : OCIDataResponse
    {

        private UserDevicePolicyLineMode lineModeField;

        private bool enableDeviceFeatureSynchronizationField;

        private bool enableDndField;

        private bool enableCallForwardingAlwaysField;

        private bool enableCallForwardingBusyField;

        private bool enableCallForwardingNoAnswerField;

        private bool enableAcdField;

        private bool enableExecutiveField;

        private bool enableExecutiveAssistantField;

        /// <remarks/>
        public UserDevicePolicyLineMode lineMode
        {
            get
            {
                return this.lineModeField;
            }
            set
            {
                this.lineModeField = value;
            }
        }

        /// <remarks/>
        public bool enableDeviceFeatureSynchronization
        {
            get
            {
                return this.enableDeviceFeatureSynchronizationField;
            }
            set
            {
                this.enableDeviceFeatureSynchronizationField = value;
            }
        }

        /// <remarks/>
        public bool enableDnd
        {
            get
            {
                return this.enableDndField;
            }
            set
            {
                this.enableDndField = value;
            }
        }

        /// <remarks/>
        public bool enableCallForwardingAlways
        {
            get
            {
                return this.enableCallForwardingAlwaysField;
            }
            set
            {
                this.enableCallForwardingAlwaysField = value;
            }
        }

        /// <remarks/>
        public bool enableCallForwardingBusy
        {
            get
            {
                return this.enableCallForwardingBusyField;
            }
            set
            {
                this.enableCallForwardingBusyField = value;
            }
        }

        /// <remarks/>
        public bool enableCallForwardingNoAnswer
        {
            get
            {
                return this.enableCallForwardingNoAnswerField;
            }
            set
            {
                this.enableCallForwardingNoAnswerField = value;
            }
        }

        /// <remarks/>
        public bool enableAcd
        {
            get
            {
                return this.enableAcdField;
            }
            set
            {
                this.enableAcdField = value;
            }
        }

        /// <remarks/>
        public bool enableExecutive
        {
            get
            {
                return this.enableExecutiveField;
            }
            set
            {
                this.enableExecutiveField = value;
            }
        }

        /// <remarks/>
        public bool enableExecutiveAssistant
        {
            get
            {
                return this.enableExecutiveAssistantField;
            }
            set
            {
                this.enableExecutiveAssistantField = value;
            }
        }
    }
}
