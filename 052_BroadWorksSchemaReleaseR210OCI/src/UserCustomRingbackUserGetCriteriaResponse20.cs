namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCustomRingbackUserGetCriteriaResponse20 : OCIDataResponse {
        
        private TimeSchedule timeScheduleField;
        
        private HolidaySchedule holidayScheduleField;
        
        private bool blacklistedField;
        
        private CriteriaFromDn fromDnCriteriaField;
        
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
        
        public TimeSchedule timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        public bool blacklisted {
            get {
                return this.blacklistedField;
            }
            set {
                this.blacklistedField = value;
            }
        }
        
        public CriteriaFromDn fromDnCriteria {
            get {
                return this.fromDnCriteriaField;
            }
            set {
                this.fromDnCriteriaField = value;
            }
        }
        
        public ExtendedFileResourceSelection audioSelection {
            get {
                return this.audioSelectionField;
            }
            set {
                this.audioSelectionField = value;
            }
        }
        
        public AnnouncementFileLevelKey audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string audioFileUrl {
            get {
                return this.audioFileUrlField;
            }
            set {
                this.audioFileUrlField = value;
            }
        }
        
        public ExtendedFileResourceSelection videoSelection {
            get {
                return this.videoSelectionField;
            }
            set {
                this.videoSelectionField = value;
            }
        }
        
        public AnnouncementFileLevelKey videoFile {
            get {
                return this.videoFileField;
            }
            set {
                this.videoFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileUrl {
            get {
                return this.videoFileUrlField;
            }
            set {
                this.videoFileUrlField = value;
            }
        }
        
        public ExtendedFileResourceSelection callWaitingAudioSelection {
            get {
                return this.callWaitingAudioSelectionField;
            }
            set {
                this.callWaitingAudioSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callWaitingAudioSelectionSpecified {
            get {
                return this.callWaitingAudioSelectionFieldSpecified;
            }
            set {
                this.callWaitingAudioSelectionFieldSpecified = value;
            }
        }
        
        public AnnouncementFileLevelKey callWaitingAudioFile {
            get {
                return this.callWaitingAudioFileField;
            }
            set {
                this.callWaitingAudioFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callWaitingAudioFileUrl {
            get {
                return this.callWaitingAudioFileUrlField;
            }
            set {
                this.callWaitingAudioFileUrlField = value;
            }
        }
        
        public ExtendedFileResourceSelection callWaitingVideoSelection {
            get {
                return this.callWaitingVideoSelectionField;
            }
            set {
                this.callWaitingVideoSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callWaitingVideoSelectionSpecified {
            get {
                return this.callWaitingVideoSelectionFieldSpecified;
            }
            set {
                this.callWaitingVideoSelectionFieldSpecified = value;
            }
        }
        
        public AnnouncementFileLevelKey callWaitingVideoFile {
            get {
                return this.callWaitingVideoFileField;
            }
            set {
                this.callWaitingVideoFileField = value;
            }
        }
        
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
