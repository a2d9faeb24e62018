namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemLegacyAutomaticCallbackGetResponse : OCIDataResponse
    {
        private int maxMonitorsPerOriginatorField;

        private int maxMonitorsPerTerminatorField;

        private int t2MinutesField;

        private int t4SecondsField;

        private int t5SecondsField;

        private int t6MinutesField;

        private int t7MinutesField;

        private int t8SecondsField;

        private int tRingSecondsField;

        private int t10OMinutesField;

        private int t10TMinutesField;

        /// <remarks/>
        public int maxMonitorsPerOriginator
        {
            get
            {
                return this.maxMonitorsPerOriginatorField;
            }
            set
            {
                this.maxMonitorsPerOriginatorField = value;
            }
        }

        /// <remarks/>
        public int maxMonitorsPerTerminator
        {
            get
            {
                return this.maxMonitorsPerTerminatorField;
            }
            set
            {
                this.maxMonitorsPerTerminatorField = value;
            }
        }

        /// <remarks/>
        public int t2Minutes
        {
            get
            {
                return this.t2MinutesField;
            }
            set
            {
                this.t2MinutesField = value;
            }
        }

        /// <remarks/>
        public int t4Seconds
        {
            get
            {
                return this.t4SecondsField;
            }
            set
            {
                this.t4SecondsField = value;
            }
        }

        /// <remarks/>
        public int t5Seconds
        {
            get
            {
                return this.t5SecondsField;
            }
            set
            {
                this.t5SecondsField = value;
            }
        }

        /// <remarks/>
        public int t6Minutes
        {
            get
            {
                return this.t6MinutesField;
            }
            set
            {
                this.t6MinutesField = value;
            }
        }

        /// <remarks/>
        public int t7Minutes
        {
            get
            {
                return this.t7MinutesField;
            }
            set
            {
                this.t7MinutesField = value;
            }
        }

        /// <remarks/>
        public int t8Seconds
        {
            get
            {
                return this.t8SecondsField;
            }
            set
            {
                this.t8SecondsField = value;
            }
        }

        /// <remarks/>
        public int tRingSeconds
        {
            get
            {
                return this.tRingSecondsField;
            }
            set
            {
                this.tRingSecondsField = value;
            }
        }

        /// <remarks/>
        public int t10OMinutes
        {
            get
            {
                return this.t10OMinutesField;
            }
            set
            {
                this.t10OMinutesField = value;
            }
        }

        /// <remarks/>
        public int t10TMinutes
        {
            get
            {
                return this.t10TMinutesField;
            }
            set
            {
                this.t10TMinutesField = value;
            }
        }
    }
}
