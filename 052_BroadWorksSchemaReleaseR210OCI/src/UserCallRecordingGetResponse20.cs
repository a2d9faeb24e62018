namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallRecordingGetResponse20 : OCIDataResponse {
        private RecordingOption20 recordingOptionField;
        private RecordingPauseResumeNotificationType pauseResumeNotificationField;
        private bool pauseResumeNotificationFieldSpecified;
        private bool enableCallRecordingAnnouncementField;
        private bool enableCallRecordingAnnouncementFieldSpecified;
        private bool enableRecordCallRepeatWarningToneField;
        private bool enableRecordCallRepeatWarningToneFieldSpecified;
        private int recordCallRepeatWarningToneTimerSecondsField;
        private bool recordCallRepeatWarningToneTimerSecondsFieldSpecified;
        private bool enableVoiceMailRecordingField;
        private bool enableVoiceMailRecordingFieldSpecified;
        /// <remarks/>
        public RecordingOption20 recordingOption {
            get {
                return this.recordingOptionField;
            }
            set {
                this.recordingOptionField = value;
            }
        }
        /// <remarks/>
        public RecordingPauseResumeNotificationType pauseResumeNotification {
            get {
                return this.pauseResumeNotificationField;
            }
            set {
                this.pauseResumeNotificationField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pauseResumeNotificationSpecified {
            get {
                return this.pauseResumeNotificationFieldSpecified;
            }
            set {
                this.pauseResumeNotificationFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool enableCallRecordingAnnouncement {
            get {
                return this.enableCallRecordingAnnouncementField;
            }
            set {
                this.enableCallRecordingAnnouncementField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCallRecordingAnnouncementSpecified {
            get {
                return this.enableCallRecordingAnnouncementFieldSpecified;
            }
            set {
                this.enableCallRecordingAnnouncementFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool enableRecordCallRepeatWarningTone {
            get {
                return this.enableRecordCallRepeatWarningToneField;
            }
            set {
                this.enableRecordCallRepeatWarningToneField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableRecordCallRepeatWarningToneSpecified {
            get {
                return this.enableRecordCallRepeatWarningToneFieldSpecified;
            }
            set {
                this.enableRecordCallRepeatWarningToneFieldSpecified = value;
            }
        }
        /// <remarks/>
        public int recordCallRepeatWarningToneTimerSeconds {
            get {
                return this.recordCallRepeatWarningToneTimerSecondsField;
            }
            set {
                this.recordCallRepeatWarningToneTimerSecondsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordCallRepeatWarningToneTimerSecondsSpecified {
            get {
                return this.recordCallRepeatWarningToneTimerSecondsFieldSpecified;
            }
            set {
                this.recordCallRepeatWarningToneTimerSecondsFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool enableVoiceMailRecording {
            get {
                return this.enableVoiceMailRecordingField;
            }
            set {
                this.enableVoiceMailRecordingField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableVoiceMailRecordingSpecified {
            get {
                return this.enableVoiceMailRecordingFieldSpecified;
            }
            set {
                this.enableVoiceMailRecordingFieldSpecified = value;
            }
        }
    }
}
