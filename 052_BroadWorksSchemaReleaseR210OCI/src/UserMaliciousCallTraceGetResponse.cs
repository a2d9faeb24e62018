namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserMaliciousCallTraceGetResponse : OCIDataResponse
    {
        private bool isActiveField;
        private MaliciousCallTraceCallTypeSelection traceTypeSelectionField;
        private bool traceForTimePeriodField;
        private MaliciousCallTraceTimePeriod traceTimePeriodField;

        /// <remarks/>
        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }

        /// <remarks/>
        public MaliciousCallTraceCallTypeSelection traceTypeSelection
        {
            get
            {
                return this.traceTypeSelectionField;
            }
            set
            {
                this.traceTypeSelectionField = value;
            }
        }

        /// <remarks/>
        public bool traceForTimePeriod
        {
            get
            {
                return this.traceForTimePeriodField;
            }
            set
            {
                this.traceForTimePeriodField = value;
            }
        }

        /// <remarks/>
        public MaliciousCallTraceTimePeriod traceTimePeriod
        {
            get
            {
                return this.traceTimePeriodField;
            }
            set
            {
                this.traceTimePeriodField = value;
            }
        }
    }
}
