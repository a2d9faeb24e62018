namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyAnnouncementRequest16 : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool playEntranceMessageField;
        
        private bool playEntranceMessageFieldSpecified;
        
        private bool mandatoryEntranceMessageField;
        
        private bool mandatoryEntranceMessageFieldSpecified;
        
        private ExtendedFileResourceSelection entranceAudioMessageSelectionField;
        
        private bool entranceAudioMessageSelectionFieldSpecified;
        
        private ExtendedMediaFileResource entranceMessageAudioFileField;
        
        private ExtendedFileResourceSelection entranceVideoMessageSelectionField;
        
        private bool entranceVideoMessageSelectionFieldSpecified;
        
        private ExtendedMediaFileResource entranceMessageVideoFileField;
        
        private bool playPeriodicComfortMessageField;
        
        private bool playPeriodicComfortMessageFieldSpecified;
        
        private int timeBetweenComfortMessagesSecondsField;
        
        private bool timeBetweenComfortMessagesSecondsFieldSpecified;
        
        private ExtendedFileResourceSelection periodicComfortAudioMessageSelectionField;
        
        private bool periodicComfortAudioMessageSelectionFieldSpecified;
        
        private ExtendedMediaFileResource periodicComfortMessageAudioFileField;
        
        private ExtendedFileResourceSelection periodicComfortVideoMessageSelectionField;
        
        private bool periodicComfortVideoMessageSelectionFieldSpecified;
        
        private ExtendedMediaFileResource periodicComfortMessageVideoFileField;
        
        private bool enableMediaOnHoldForQueuedCallsField;
        
        private bool enableMediaOnHoldForQueuedCallsFieldSpecified;
        
        private CallCenterMediaOnHoldSourceModify16 mediaOnHoldSourceField;
        
        private bool mediaOnHoldUseAlternateSourceForInternalCallsField;
        
        private bool mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified;
        
        private CallCenterMediaOnHoldSourceModify16 mediaOnHoldInternalSourceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        /// <remarks/>
        public bool playEntranceMessage {
            get {
                return this.playEntranceMessageField;
            }
            set {
                this.playEntranceMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playEntranceMessageSpecified {
            get {
                return this.playEntranceMessageFieldSpecified;
            }
            set {
                this.playEntranceMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool mandatoryEntranceMessage {
            get {
                return this.mandatoryEntranceMessageField;
            }
            set {
                this.mandatoryEntranceMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mandatoryEntranceMessageSpecified {
            get {
                return this.mandatoryEntranceMessageFieldSpecified;
            }
            set {
                this.mandatoryEntranceMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection entranceAudioMessageSelection {
            get {
                return this.entranceAudioMessageSelectionField;
            }
            set {
                this.entranceAudioMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entranceAudioMessageSelectionSpecified {
            get {
                return this.entranceAudioMessageSelectionFieldSpecified;
            }
            set {
                this.entranceAudioMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedMediaFileResource entranceMessageAudioFile {
            get {
                return this.entranceMessageAudioFileField;
            }
            set {
                this.entranceMessageAudioFileField = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection entranceVideoMessageSelection {
            get {
                return this.entranceVideoMessageSelectionField;
            }
            set {
                this.entranceVideoMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entranceVideoMessageSelectionSpecified {
            get {
                return this.entranceVideoMessageSelectionFieldSpecified;
            }
            set {
                this.entranceVideoMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedMediaFileResource entranceMessageVideoFile {
            get {
                return this.entranceMessageVideoFileField;
            }
            set {
                this.entranceMessageVideoFileField = value;
            }
        }
        
        /// <remarks/>
        public bool playPeriodicComfortMessage {
            get {
                return this.playPeriodicComfortMessageField;
            }
            set {
                this.playPeriodicComfortMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playPeriodicComfortMessageSpecified {
            get {
                return this.playPeriodicComfortMessageFieldSpecified;
            }
            set {
                this.playPeriodicComfortMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int timeBetweenComfortMessagesSeconds {
            get {
                return this.timeBetweenComfortMessagesSecondsField;
            }
            set {
                this.timeBetweenComfortMessagesSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeBetweenComfortMessagesSecondsSpecified {
            get {
                return this.timeBetweenComfortMessagesSecondsFieldSpecified;
            }
            set {
                this.timeBetweenComfortMessagesSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection periodicComfortAudioMessageSelection {
            get {
                return this.periodicComfortAudioMessageSelectionField;
            }
            set {
                this.periodicComfortAudioMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodicComfortAudioMessageSelectionSpecified {
            get {
                return this.periodicComfortAudioMessageSelectionFieldSpecified;
            }
            set {
                this.periodicComfortAudioMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedMediaFileResource periodicComfortMessageAudioFile {
            get {
                return this.periodicComfortMessageAudioFileField;
            }
            set {
                this.periodicComfortMessageAudioFileField = value;
            }
        }
        
        /// <remarks/>
        public ExtendedFileResourceSelection periodicComfortVideoMessageSelection {
            get {
                return this.periodicComfortVideoMessageSelectionField;
            }
            set {
                this.periodicComfortVideoMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodicComfortVideoMessageSelectionSpecified {
            get {
                return this.periodicComfortVideoMessageSelectionFieldSpecified;
            }
            set {
                this.periodicComfortVideoMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public ExtendedMediaFileResource periodicComfortMessageVideoFile {
            get {
                return this.periodicComfortMessageVideoFileField;
            }
            set {
                this.periodicComfortMessageVideoFileField = value;
            }
        }
        
        /// <remarks/>
        public bool enableMediaOnHoldForQueuedCalls {
            get {
                return this.enableMediaOnHoldForQueuedCallsField;
            }
            set {
                this.enableMediaOnHoldForQueuedCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMediaOnHoldForQueuedCallsSpecified {
            get {
                return this.enableMediaOnHoldForQueuedCallsFieldSpecified;
            }
            set {
                this.enableMediaOnHoldForQueuedCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterMediaOnHoldSourceModify16 mediaOnHoldSource {
            get {
                return this.mediaOnHoldSourceField;
            }
            set {
                this.mediaOnHoldSourceField = value;
            }
        }
        
        /// <remarks/>
        public bool mediaOnHoldUseAlternateSourceForInternalCalls {
            get {
                return this.mediaOnHoldUseAlternateSourceForInternalCallsField;
            }
            set {
                this.mediaOnHoldUseAlternateSourceForInternalCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaOnHoldUseAlternateSourceForInternalCallsSpecified {
            get {
                return this.mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified;
            }
            set {
                this.mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterMediaOnHoldSourceModify16 mediaOnHoldInternalSource {
            get {
                return this.mediaOnHoldInternalSourceField;
            }
            set {
                this.mediaOnHoldInternalSourceField = value;
            }
        }
    }
}
