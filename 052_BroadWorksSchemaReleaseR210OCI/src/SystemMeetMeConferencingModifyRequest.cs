namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemMeetMeConferencingModifyRequest : OCIRequest {

        private int conferenceIdLengthField;

        private bool conferenceIdLengthFieldSpecified;

        private int moderatorPinLengthField;

        private bool moderatorPinLengthFieldSpecified;

        private bool enableConferenceEndDateRestrictionField;
        
        private bool enableConferenceEndDateRestrictionFieldSpecified;
        
        private int conferenceEndDateRestrictionMonthsField;
        
        private bool conferenceEndDateRestrictionMonthsFieldSpecified;
        
        private bool deleteExpiredConferencesAfterHoldPeriodField;
        
        private bool deleteExpiredConferencesAfterHoldPeriodFieldSpecified;
        
        private int expiredConferenceHoldPeriodDaysField;
        
        private bool expiredConferenceHoldPeriodDaysFieldSpecified;
        
        private string recordingWebAppURLField;
        
        private MeetMeConferencingRecordingFileFormat recordingFileFormatField;
        
        private bool recordingFileFormatFieldSpecified;
        
        private bool terminateAfterGracePeriodField;
        
        private bool terminateAfterGracePeriodFieldSpecified;
        
        private MeetMeConferencingConferenceDuration conferenceGracePeriodMinutesField;

        private int conferenceParticipantEarlyEntryMinutesField;

        private bool conferenceParticipantEarlyEntryMinutesFieldSpecified;

        private bool enableConferenceExpiryNotificationField;
        
        private bool enableConferenceExpiryNotificationFieldSpecified;
        
        private bool enableActiveConferenceNotificationField;
        
        private bool enableActiveConferenceNotificationFieldSpecified;
        
        private string conferenceFromAddressField;
        
        private int conferenceActiveTalkerRefreshIntervalSecondsField;
        
        private bool conferenceActiveTalkerRefreshIntervalSecondsFieldSpecified;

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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conferenceIdLengthSpecified {
            get {
                return this.conferenceIdLengthFieldSpecified;
            }
            set {
                this.conferenceIdLengthFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool moderatorPinLengthSpecified {
            get {
                return this.moderatorPinLengthFieldSpecified;
            }
            set {
                this.moderatorPinLengthFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableConferenceEndDateRestrictionSpecified {
            get {
                return this.enableConferenceEndDateRestrictionFieldSpecified;
            }
            set {
                this.enableConferenceEndDateRestrictionFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conferenceEndDateRestrictionMonthsSpecified {
            get {
                return this.conferenceEndDateRestrictionMonthsFieldSpecified;
            }
            set {
                this.conferenceEndDateRestrictionMonthsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deleteExpiredConferencesAfterHoldPeriodSpecified {
            get {
                return this.deleteExpiredConferencesAfterHoldPeriodFieldSpecified;
            }
            set {
                this.deleteExpiredConferencesAfterHoldPeriodFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expiredConferenceHoldPeriodDaysSpecified {
            get {
                return this.expiredConferenceHoldPeriodDaysFieldSpecified;
            }
            set {
                this.expiredConferenceHoldPeriodDaysFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordingFileFormatSpecified {
            get {
                return this.recordingFileFormatFieldSpecified;
            }
            set {
                this.recordingFileFormatFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminateAfterGracePeriodSpecified {
            get {
                return this.terminateAfterGracePeriodFieldSpecified;
            }
            set {
                this.terminateAfterGracePeriodFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conferenceParticipantEarlyEntryMinutesSpecified {
            get {
                return this.conferenceParticipantEarlyEntryMinutesFieldSpecified;
            }
            set {
                this.conferenceParticipantEarlyEntryMinutesFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableConferenceExpiryNotificationSpecified {
            get {
                return this.enableConferenceExpiryNotificationFieldSpecified;
            }
            set {
                this.enableConferenceExpiryNotificationFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableActiveConferenceNotificationSpecified {
            get {
                return this.enableActiveConferenceNotificationFieldSpecified;
            }
            set {
                this.enableActiveConferenceNotificationFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string conferenceFromAddress {
            get {
                return this.conferenceFromAddressField;
            }
            set {
                this.conferenceFromAddressField = value;
            }
        }
        
        /// <remarks/>
        public int conferenceActiveTalkerRefreshIntervalSeconds {
            get {
                return this.conferenceActiveTalkerRefreshIntervalSecondsField;
            }
            set {
                this.conferenceActiveTalkerRefreshIntervalSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conferenceActiveTalkerRefreshIntervalSecondsSpecified {
            get {
                return this.conferenceActiveTalkerRefreshIntervalSecondsFieldSpecified;
            }
            set {
                this.conferenceActiveTalkerRefreshIntervalSecondsFieldSpecified = value;
            }
        }
    }
}
