namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to SystemAutomaticCallbackGetRequest17.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemAutomaticCallbackGetResponse17 : OCIDataResponse
    {
        private int monitorMinutesField;
        private int maxMonitorsPerOriginatorField;
        private int maxCallbackRingsField;
        private int maxMonitorsPerTerminatorField;
        private int terminatorIdleGuardSecondsField;
        private AutomaticCallbackMethod callbackMethodField;
        private int pollingIntervalSecondsField;
        private int activationDigitField;
        public int monitorMinutes
        {
            get
            {
                return monitorMinutesField;
            }
            set
            {
                monitorMinutesField = value;
            }
        }
        public int maxMonitorsPerOriginator
        {
            get
            {
                return maxMonitorsPerOriginatorField;
            }
            set
            {
                maxMonitorsPerOriginatorField = value;
            }
        }
        public int maxCallbackRings
        {
            get
            {
                return maxCallbackRingsField;
            }
            set
            {
                maxCallbackRingsField = value;
            }
        }
        public int maxMonitorsPerTerminator
        {
            get
            {
                return maxMonitorsPerTerminatorField;
            }
            set
            {
                maxMonitorsPerTerminatorField = value;
            }
        }
        public int terminatorIdleGuardSeconds
        {
            get
            {
                return terminatorIdleGuardSecondsField;
            }
            set
            {
                terminatorIdleGuardSecondsField = value;
            }
        }
        public AutomaticCallbackMethod callbackMethod
        {
            get
            {
                return callbackMethodField;
            }
            set
            {
                callbackMethodField = value;
            }
        }
        public int pollingIntervalSeconds
        {
            get
            {
                return pollingIntervalSecondsField;
            }
            set
            {
                pollingIntervalSecondsField = value;
            }
        }
        public int activationDigit
        {
            get
            {
                return activationDigitField;
            }
            set
            {
                activationDigitField = value;
            }
        }
    }
}
