namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemMeetMeConferencingGetResponse17sp3 : OCIDataResponse
    {
        private int conferenceIdLengthField;

        private int moderatorPinLengthField;

        private bool enableConferenceEndDateRestrictionField;

        private int conferenceEndDateRestrictionMonthsField;

        private bool deleteExpiredConferencesAfterHoldPeriodField;

        private int expiredConferenceHoldPeriodDaysField;

        private string recordingWebAppURLField;

        private MeetMeConferencingRecordingFileFormat recordingFileFormatField;

        public int conferenceIdLength
        {
            get
            {
                return this.conferenceIdLengthField;
            }
            set
            {
                this.conferenceIdLengthField = value;
            }
        }

        public int moderatorPinLength
        {
            get
            {
                return this.moderatorPinLengthField;
            }
            set
            {
                this.moderatorPinLengthField = value;
            }
        }

        public bool enableConferenceEndDateRestriction
        {
            get
            {
                return this.enableConferenceEndDateRestrictionField;
            }
            set
            {
                this.enableConferenceEndDateRestrictionField = value;
            }
        }

        public int conferenceEndDateRestrictionMonths
        {
            get
            {
                return this.conferenceEndDateRestrictionMonthsField;
            }
            set
            {
                this.conferenceEndDateRestrictionMonthsField = value;
            }
        }

        public bool deleteExpiredConferencesAfterHoldPeriod
        {
            get
            {
                return this.deleteExpiredConferencesAfterHoldPeriodField;
            }
            set
            {
                this.deleteExpiredConferencesAfterHoldPeriodField = value;
            }
        }

        public int expiredConferenceHoldPeriodDays
        {
            get
            {
                return this.expiredConferenceHoldPeriodDaysField;
            }
            set
            {
                this.expiredConferenceHoldPeriodDaysField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string recordingWebAppURL
        {
            get
            {
                return this.recordingWebAppURLField;
            }
            set
            {
                this.recordingWebAppURLField = value;
            }
        }

        public MeetMeConferencingRecordingFileFormat recordingFileFormat
        {
            get
            {
                return this.recordingFileFormatField;
            }
            set
            {
                this.recordingFileFormatField = value;
            }
        }
    }
}
