namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallRecordingGetResponse : OCIDataResponse
    {
        private bool continueCallAfterRecordingFailureField;
        private int refreshPeriodSecondsField;
        private int maxConsecutiveFailuresField;
        private int maxResponseWaitTimeMillisecondsField;
        private bool continueCallAfterVideoRecordingFailureField;

        public bool continueCallAfterRecordingFailure
        {
            get
            {
                return this.continueCallAfterRecordingFailureField;
            }
            set
            {
                this.continueCallAfterRecordingFailureField = value;
            }
        }

        public int refreshPeriodSeconds
        {
            get
            {
                return this.refreshPeriodSecondsField;
            }
            set
            {
                this.refreshPeriodSecondsField = value;
            }
        }

        public int maxConsecutiveFailures
        {
            get
            {
                return this.maxConsecutiveFailuresField;
            }
            set
            {
                this.maxConsecutiveFailuresField = value;
            }
        }

        public int maxResponseWaitTimeMilliseconds
        {
            get
            {
                return this.maxResponseWaitTimeMillisecondsField;
            }
            set
            {
                this.maxResponseWaitTimeMillisecondsField = value;
            }
        }

        public bool continueCallAfterVideoRecordingFailure
        {
            get
            {
                return this.continueCallAfterVideoRecordingFailureField;
            }
            set
            {
                this.continueCallAfterVideoRecordingFailureField = value;
            }
        }
    }
}
