namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCustomRingbackUserModifyCriteriaRequest20 : OCIRequest {
        
        private string userIdField;
        
        private string criteriaNameField;
        
        private string newCriteriaNameField;
        
        private TimeSchedule timeScheduleField;
        
        private HolidaySchedule holidayScheduleField;
        
        private bool blacklistedField;
        
        private bool blacklistedFieldSpecified;
        
        private CriteriaFromDnModify fromDnCriteriaField;
        
        private CallToNumber[] callToNumberListField;
        
        private ExtendedFileResourceSelection audioSelectionField;
        
        private bool audioSelectionFieldSpecified;
        
        private ExtendedMediaFileLevelResource20 audioFileField;
        
        private ExtendedFileResourceSelection videoSelectionField;
        
        private bool videoSelectionFieldSpecified;
        
        private ExtendedMediaFileLevelResource20 videoFileField;
        
        private ExtendedFileResourceSelection callWaitingAudioSelectionField;
        
        private bool callWaitingAudioSelectionFieldSpecified;
        
        private ExtendedMediaFileLevelResource20 callWaitingAudioFileField;
        
        private ExtendedFileResourceSelection callWaitingVideoSelectionField;
        
        private bool callWaitingVideoSelectionFieldSpecified;
        
        private ExtendedMediaFileLevelResource20 callWaitingVideoFileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string criteriaName {
            get {
                return this.criteriaNameField;
            }
            set {
                this.criteriaNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newCriteriaName {
            get {
                return this.newCriteriaNameField;
            }
            set {
                this.newCriteriaNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TimeSchedule timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blacklistedSpecified {
            get {
                return this.blacklistedFieldSpecified;
            }
            set {
                this.blacklistedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CriteriaFromDnModify fromDnCriteria {
            get {
                return this.fromDnCriteriaField;
            }
            set {
                this.fromDnCriteriaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("callToNumber", IsNullable=false)]
        public CallToNumber[] callToNumberList {
            get {
                return this.callToNumberListField;
            }
            set {
                this.callToNumberListField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioSelectionSpecified {
            get {
                return this.audioSelectionFieldSpecified;
            }
            set {
                this.audioSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedMediaFileLevelResource20 audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoSelectionSpecified {
            get {
                return this.videoSelectionFieldSpecified;
            }
            set {
                this.videoSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedMediaFileLevelResource20 videoFile {
            get {
                return this.videoFileField;
            }
            set {
                this.videoFileField = value;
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
        public ExtendedMediaFileLevelResource20 callWaitingAudioFile {
            get {
                return this.callWaitingAudioFileField;
            }
            set {
                this.callWaitingAudioFileField = value;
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
        public ExtendedMediaFileLevelResource20 callWaitingVideoFile {
            get {
                return this.callWaitingVideoFileField;
            }
            set {
                this.callWaitingVideoFileField = value;
            }
        }
    }
}
