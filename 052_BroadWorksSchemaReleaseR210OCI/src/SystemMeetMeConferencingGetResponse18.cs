namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemMeetMeConferencingGetResponse18 : OCIDataResponse {
        
        private int conferenceIdLengthField;
        
        private int moderatorPinLengthField;
        
        private bool enableConferenceEndDateRestrictionField;
        
        private int conferenceEndDateRestrictionMonthsField;
        
        private bool deleteExpiredConferencesAfterHoldPeriodField;
        
        private int expiredConferenceHoldPeriodDaysField;
        
        private string recordingWebAppURLField;
        
        private MeetMeConferencingRecordingFileFormat recordingFileFormatField;
        
        private bool terminateAfterGracePeriodField;
        
        private MeetMeConferencingConferenceDuration conferenceGracePeriodMinutesField;
        
        private int conferenceParticipantEarlyEntryMinutesField;
        
        private bool enableConferenceExpiryNotificationField;
        
        private bool enableActiveConferenceNotificationField;
        
        private string conferenceFromAddressField;

        /// <remarks/>
        public int conferenceIdLength {
            get {
                return this.conferenceIdLengthField;
            }
            set {
                this.conferenceIdLengthField = value;
            }
        }
        
        /// <remarks/>
        public int moderatorPinLength {
            get {
                return this.moderatorPinLengthField;
            }
            set {
                this.moderatorPinLengthField = value;
            }
        }
        
        /// <remarks/>
        public bool enableConferenceEndDateRestriction {
            get {
                return this.enableConferenceEndDateRestrictionField;
            }
            set {
                this.enableConferenceEndDateRestrictionField = value;
            }
        }
        
        /// <remarks/>
        public int conferenceEndDateRestrictionMonths {
            get {
                return this.conferenceEndDateRestrictionMonthsField;
            }
            set {
                this.conferenceEndDateRestrictionMonthsField = value;
            }
        }
        
        /// <remarks/>
        public bool deleteExpiredConferencesAfterHoldPeriod {
            get {
                return this.deleteExpiredConferencesAfterHoldPeriodField;
            }
            set {
                this.deleteExpiredConferencesAfterHoldPeriodField = value;
            }
        }
        
        /// <remarks/>
        public int expiredConferenceHoldPeriodDays {
            get {
                return this.expiredConferenceHoldPeriodDaysField;
            }
            set {
                this.expiredConferenceHoldPeriodDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordingWebAppURL {
            get {
                return this.recordingWebAppURLField;
            }
            set {
                this.recordingWebAppURLField = value;
            }
        }
        
        /// <remarks/>
        public MeetMeConferencingRecordingFileFormat recordingFileFormat {
            get {
                return this.recordingFileFormatField;
            }
            set {
                this.recordingFileFormatField = value;
            }
        }
        
        /// <remarks/>
        public bool terminateAfterGracePeriod {
            get {
                return this.terminateAfterGracePeriodField;
            }
            set {
                this.terminateAfterGracePeriodField = value;
            }
        }
        
        /// <remarks/>
        public MeetMeConferencingConferenceDuration conferenceGracePeriodMinutes {
            get {
                return this.conferenceGracePeriodMinutesField;
            }
            set {
                this.conferenceGracePeriodMinutesField = value;
            }
        }
        
        /// <remarks/>
        public int conferenceParticipantEarlyEntryMinutes {
            get {
                return this.conferenceParticipantEarlyEntryMinutesField;
            }
            set {
                this.conferenceParticipantEarlyEntryMinutesField = value;
            }
        }
        
        /// <remarks/>
        public bool enableConferenceExpiryNotification {
            get {
                return this.enableConferenceExpiryNotificationField;
            }
            set {
                this.enableConferenceExpiryNotificationField = value;
            }
        }
        
        /// <remarks/>
        public bool enableActiveConferenceNotification {
            get {
                return this.enableActiveConferenceNotificationField;
            }
            set {
                this.enableActiveConferenceNotificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string conferenceFromAddress {
            get {
                return this.conferenceFromAddressField;
            }
            set {
                this.conferenceFromAddressField = value;
            }
        }
    }
}
