namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserCustomRingbackUserGetCriteriaResponse15sp2 : OCIDataResponse {
        
        private TimeSchedule timeScheduleField;
        
        private CriteriaFromDn fromDnCriteriaField;
        
        private ExtendedFileResourceSelection audioSelectionField;
        
        private string audioFileDescriptionField;
        
        private string audioFileUrlField;
        
        private ExtendedFileResourceSelection videoSelectionField;
        
        private string videoFileDescriptionField;
        
        private string videoFileUrlField;
        
        private ExtendedFileResourceSelection callWaitingAudioSelectionField;
        
        private bool callWaitingAudioSelectionFieldSpecified;
        
        private string callWaitingAudioFileDescriptionField;
        
        private string callWaitingAudioFileUrlField;
        
        private ExtendedFileResourceSelection callWaitingVideoSelectionField;
        
        private bool callWaitingVideoSelectionFieldSpecified;
        
        private string callWaitingVideoFileDescriptionField;
        
        private string callWaitingVideoFileUrlField;
        
        public TimeSchedule timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string audioFileDescription {
            get {
                return this.audioFileDescriptionField;
            }
            set {
                this.audioFileDescriptionField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileDescription {
            get {
                return this.videoFileDescriptionField;
            }
            set {
                this.videoFileDescriptionField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callWaitingAudioFileDescription {
            get {
                return this.callWaitingAudioFileDescriptionField;
            }
            set {
                this.callWaitingAudioFileDescriptionField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callWaitingVideoFileDescription {
            get {
                return this.callWaitingVideoFileDescriptionField;
            }
            set {
                this.callWaitingVideoFileDescriptionField = value;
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
