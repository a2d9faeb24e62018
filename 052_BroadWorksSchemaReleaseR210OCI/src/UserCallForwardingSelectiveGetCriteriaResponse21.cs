namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallForwardingSelectiveGetCriteriaResponse21 : OCIDataResponse
    {
        private TimeSchedule timeScheduleField;
        private HolidaySchedule holidayScheduleField;
        private CallForwardingSelectiveNumberSelection16 forwardToNumberSelectionField;
        private string forwardToPhoneNumberField;
        private CriteriaFromDn fromDnCriteriaField;
        private CallToNumber[] callToNumberField;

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

        public CallForwardingSelectiveNumberSelection16 forwardToNumberSelection
        {
            get
            {
                return this.forwardToNumberSelectionField;
            }
            set
            {
                this.forwardToNumberSelectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string forwardToPhoneNumber
        {
            get
            {
                return this.forwardToPhoneNumberField;
            }
            set
            {
                this.forwardToPhoneNumberField = value;
            }
        }

        public CriteriaFromDn fromDnCriteria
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
