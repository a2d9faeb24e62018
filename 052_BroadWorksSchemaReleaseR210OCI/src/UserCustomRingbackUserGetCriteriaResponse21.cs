namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCustomRingbackUserGetCriteriaResponse21 : OCIDataResponse {
        private TimeSchedule timeScheduleField;
        private HolidaySchedule holidayScheduleField;
        private bool blacklistedField;
        private CriteriaFromDn fromDnCriteriaField;
        private CallToNumber[] callToNumberField;
        private ExtendedFileResourceSelection audioSelectionField;
        private AnnouncementFileLevelKey audioFileField;
        private string audioFileUrlField;
        private ExtendedFileResourceSelection videoSelectionField;
        private AnnouncementFileLevelKey videoFileField;
        private string videoFileUrlField;
        private ExtendedFileResourceSelection callWaitingAudioSelectionField;
        private bool callWaitingAudioSelectionFieldSpecified;
        private AnnouncementFileLevelKey callWaitingAudioFileField;
        private string callWaitingAudioFileUrlField;
        private ExtendedFileResourceSelection callWaitingVideoSelectionField;
        private bool callWaitingVideoSelectionFieldSpecified;
        private AnnouncementFileLevelKey callWaitingVideoFileField;
        private string callWaitingVideoFileUrlField;
        /// <remarks/>
        public TimeSchedule timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        /// <remarks/>
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        /// <remarks/>
        public bool blacklisted {
            get {
                return this.blacklistedField;
            }
            set {
                this.blacklistedField = value;
            }
        }
        /// <remarks/>
        public CriteriaFromDn fromDnCriteria {
            get {
                return this.fromDnCriteriaField;
            }
            set {
                this.fromDnCriteriaField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("callToNumber")]
        public CallToNumber[] callToNumber {
            get {
                return this.callToNumberField;
            }
            set {
                this.callToNumberField = value;
            }
        }
        /// <remarks/>
        public ExtendedFileResourceSelection audioSelection {
            get {
                return this.audioSelectionField;
            }
            set {
                this.audioSelectionField = value;
            }
        }
        /// <remarks/>
        public AnnouncementFileLevelKey audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string audioFileUrl {
            get {
                return this.audioFileUrlField;
            }
            set {
                this.audioFileUrlField = value;
            }
        }
        /// <remarks/>
        public ExtendedFileResourceSelection videoSelection {
            get {
                return this.videoSelectionField;
            }
            set {
                this.videoSelectionField = value;
            }
        }
        /// <remarks/>
        public AnnouncementFileLevelKey videoFile {
            get {
                return this.videoFileField;
            }
            set {
                this.videoFileField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileUrl {
            get {
                return this.videoFileUrlField;
            }
            set {
                this.videoFileUrlField = value;
            }
        }
        /// <remarks/>
        public ExtendedFileResourceSelection callWaitingAudioSelection {
            get {
                return this.callWaitingAudioSelectionField;
            }
            set {
                this.callWaitingAudioSelectionField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callWaitingAudioSelectionSpecified {
            get {
                return this.callWaitingAudioSelectionFieldSpecified;
            }
            set {
                this.callWaitingAudioSelectionFieldSpecified = value;
            }
        }
        /// <remarks/>
        public AnnouncementFileLevelKey callWaitingAudioFile {
            get {
                return this.callWaitingAudioFileField;
            }
            set {
                this.callWaitingAudioFileField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callWaitingAudioFileUrl {
            get {
                return this.callWaitingAudioFileUrlField;
            }
            set {
                this.callWaitingAudioFileUrlField = value;
            }
        }
        /// <remarks/>
        public ExtendedFileResourceSelection callWaitingVideoSelection {
            get {
                return this.callWaitingVideoSelectionField;
            }
            set {
                this.callWaitingVideoSelectionField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callWaitingVideoSelectionSpecified {
            get {
                return this.callWaitingVideoSelectionFieldSpecified;
            }
            set {
                this.callWaitingVideoSelectionFieldSpecified = value;
            }
        }
        /// <remarks/>
        public AnnouncementFileLevelKey callWaitingVideoFile {
            get {
                return this.callWaitingVideoFileField;
            }
            set {
                this.callWaitingVideoFileField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callWaitingVideoFileUrl {
            get {
                return this.callWaitingVideoFileUrlField;
            }
            set {
                this.callWaitingVideoFileUrlField = value;
            }
        }
    }
}
