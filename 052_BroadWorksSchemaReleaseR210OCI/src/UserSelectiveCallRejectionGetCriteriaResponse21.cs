namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserSelectiveCallRejectionGetCriteriaResponse21 : OCIDataResponse
    {

        private TimeSchedule timeScheduleField;

        private SelectiveCallRejectionCriteriaCallType fromDnCriteriaField;

        private bool blacklistedField;

        private HolidaySchedule holidayScheduleField;

        private bool privateField;

        private CallToNumber[] callToNumberField;

        /// <remarks/>
        public TimeSchedule timeSchedule
        {
            get
            {
                return this.timeScheduleField;
            }
            set
            {
                this.timeScheduleField = value;
            }
        }

        /// <remarks/>
        public SelectiveCallRejectionCriteriaCallType fromDnCriteria
        {
            get
            {
                return this.fromDnCriteriaField;
            }
            set
            {
                this.fromDnCriteriaField = value;
            }
        }

        /// <remarks/>
        public bool blacklisted
        {
            get
            {
                return this.blacklistedField;
            }
            set
            {
                this.blacklistedField = value;
            }
        }

        /// <remarks/>
        public HolidaySchedule holidaySchedule
        {
            get
            {
                return this.holidayScheduleField;
            }
            set
            {
                this.holidayScheduleField = value;
            }
        }

        /// <remarks/>
        public bool @private
        {
            get
            {
                return this.privateField;
            }
            set
            {
                this.privateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("callToNumber")]
        public CallToNumber[] callToNumber
        {
            get
            {
                return this.callToNumberField;
            }
            set
            {
                this.callToNumberField = value;
            }
        }
    }
}
