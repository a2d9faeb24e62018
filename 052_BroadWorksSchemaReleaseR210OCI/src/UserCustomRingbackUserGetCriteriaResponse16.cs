namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCustomRingbackUserGetCriteriaResponse16 : OCIDataResponse {
        
        private TimeSchedule timeScheduleField;
        
        private HolidaySchedule holidayScheduleField;
        
        private bool blacklistedField;
        
        private CriteriaFromDn fromDnCriteriaField;
        
        private ExtendedFileResourceSelection audioSelectionField;
        
        private string audioFileDescriptionField;
        
        private MediaFileType audioMediaTypeField;
        
        private bool audioMediaTypeFieldSpecified;
        
        private string audioFileUrlField;
        
        private ExtendedFileResourceSelection videoSelectionField;
        
        private string videoFileDescriptionField;
        
        private MediaFileType videoMediaTypeField;
        
        private bool videoMediaTypeFieldSpecified;
        
        private string videoFileUrlField;
        
        private ExtendedFileResourceSelection callWaitingAudioSelectionField;
        
        private bool callWaitingAudioSelectionFieldSpecified;
        
        private string callWaitingAudioFileDescriptionField;
        
        private MediaFileType callWaitingAudioMediaTypeField;
        
        private bool callWaitingAudioMediaTypeFieldSpecified;
        
        private string callWaitingAudioFileUrlField;
        
        private ExtendedFileResourceSelection callWaitingVideoSelectionField;
        
        private bool callWaitingVideoSelectionFieldSpecified;
        
        private string callWaitingVideoFileDescriptionField;
        
        private MediaFileType callWaitingVideoMediaTypeField;
        
        private bool callWaitingVideoMediaTypeFieldSpecified;
        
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
        public ExtendedFileResourceSelection audioSelection {
            get {
                return this.audioSelectionField;
            }
            set {
                this.audioSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string audioFileDescription {
            get {
                return this.audioFileDescriptionField;
            }
            set {
                this.audioFileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public MediaFileType audioMediaType {
            get {
                return this.audioMediaTypeField;
            }
            set {
                this.audioMediaTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMediaTypeSpecified {
            get {
                return this.audioMediaTypeFieldSpecified;
            }
            set {
                this.audioMediaTypeFieldSpecified = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileDescription {
            get {
                return this.videoFileDescriptionField;
            }
            set {
                this.videoFileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public MediaFileType videoMediaType {
            get {
                return this.videoMediaTypeField;
            }
            set {
                this.videoMediaTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMediaTypeSpecified {
            get {
                return this.videoMediaTypeFieldSpecified;
            }
            set {
                this.videoMediaTypeFieldSpecified = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callWaitingAudioFileDescription {
            get {
                return this.callWaitingAudioFileDescriptionField;
            }
            set {
                this.callWaitingAudioFileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public MediaFileType callWaitingAudioMediaType {
            get {
                return this.callWaitingAudioMediaTypeField;
            }
            set {
                this.callWaitingAudioMediaTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callWaitingAudioMediaTypeSpecified {
            get {
                return this.callWaitingAudioMediaTypeFieldSpecified;
            }
            set {
                this.callWaitingAudioMediaTypeFieldSpecified = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callWaitingVideoFileDescription {
            get {
                return this.callWaitingVideoFileDescriptionField;
            }
            set {
                this.callWaitingVideoFileDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public MediaFileType callWaitingVideoMediaType {
            get {
                return this.callWaitingVideoMediaTypeField;
            }
            set {
                this.callWaitingVideoMediaTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callWaitingVideoMediaTypeSpecified {
            get {
                return this.callWaitingVideoMediaTypeFieldSpecified;
            }
            set {
                this.callWaitingVideoMediaTypeFieldSpecified = value;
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
