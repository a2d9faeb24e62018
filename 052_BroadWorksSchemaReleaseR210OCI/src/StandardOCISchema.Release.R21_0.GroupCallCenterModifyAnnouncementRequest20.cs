namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyAnnouncementRequest20 : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool playEntranceMessageField;
        
        private bool playEntranceMessageFieldSpecified;
        
        private bool mandatoryEntranceMessageField;
        
        private bool mandatoryEntranceMessageFieldSpecified;
        
        private ExtendedFileResourceSelection entranceAudioMessageSelectionField;
        
        private bool entranceAudioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify entranceMessageAudioUrlListField;
        
        private CallCenterAnnouncementFileListModify20 entranceMessageAudioFileListField;
        
        private ExtendedFileResourceSelection entranceVideoMessageSelectionField;
        
        private bool entranceVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify entranceMessageVideoUrlListField;
        
        private CallCenterAnnouncementFileListModify20 entranceMessageVideoFileListField;
        
        private bool playPeriodicComfortMessageField;
        
        private bool playPeriodicComfortMessageFieldSpecified;
        
        private int timeBetweenComfortMessagesSecondsField;
        
        private bool timeBetweenComfortMessagesSecondsFieldSpecified;
        
        private ExtendedFileResourceSelection periodicComfortAudioMessageSelectionField;
        
        private bool periodicComfortAudioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify periodicComfortMessageAudioUrlListField;
        
        private CallCenterAnnouncementFileListModify20 periodicComfortMessageAudioFileListField;
        
        private ExtendedFileResourceSelection periodicComfortVideoMessageSelectionField;
        
        private bool periodicComfortVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify periodicComfortMessageVideoUrlListField;
        
        private CallCenterAnnouncementFileListModify20 periodicComfortMessageVideoFileListField;
        
        private bool enableMediaOnHoldForQueuedCallsField;
        
        private bool enableMediaOnHoldForQueuedCallsFieldSpecified;
        
        private CallCenterMediaOnHoldSourceModify20 mediaOnHoldSourceField;
        
        private bool mediaOnHoldUseAlternateSourceForInternalCallsField;
        
        private bool mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified;
        
        private CallCenterMediaOnHoldSourceModify20 mediaOnHoldInternalSourceField;
        
        private bool playWhisperMessageField;
        
        private bool playWhisperMessageFieldSpecified;
        
        private ExtendedFileResourceSelection whisperAudioMessageSelectionField;
        
        private bool whisperAudioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify whisperMessageAudioUrlListField;
        
        private CallCenterAnnouncementFileListModify20 whisperMessageAudioFileListField;
        
        private ExtendedFileResourceSelection whisperVideoMessageSelectionField;
        
        private bool whisperVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify whisperMessageVideoUrlListField;
        
        private CallCenterAnnouncementFileListModify20 whisperMessageVideoFileListField;
        
        private EstimatedWaitMessageOptionsModify estimatedWaitMessageOptionsModifyField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public bool playEntranceMessage {
            get {
                return this.playEntranceMessageField;
            }
            set {
                this.playEntranceMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playEntranceMessageSpecified {
            get {
                return this.playEntranceMessageFieldSpecified;
            }
            set {
                this.playEntranceMessageFieldSpecified = value;
            }
        }
        
        public bool mandatoryEntranceMessage {
            get {
                return this.mandatoryEntranceMessageField;
            }
            set {
                this.mandatoryEntranceMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mandatoryEntranceMessageSpecified {
            get {
                return this.mandatoryEntranceMessageFieldSpecified;
            }
            set {
                this.mandatoryEntranceMessageFieldSpecified = value;
            }
        }
        
        public ExtendedFileResourceSelection entranceAudioMessageSelection {
            get {
                return this.entranceAudioMessageSelectionField;
            }
            set {
                this.entranceAudioMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entranceAudioMessageSelectionSpecified {
            get {
                return this.entranceAudioMessageSelectionFieldSpecified;
            }
            set {
                this.entranceAudioMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify entranceMessageAudioUrlList {
            get {
                return this.entranceMessageAudioUrlListField;
            }
            set {
                this.entranceMessageAudioUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify20 entranceMessageAudioFileList {
            get {
                return this.entranceMessageAudioFileListField;
            }
            set {
                this.entranceMessageAudioFileListField = value;
            }
        }
        
        public ExtendedFileResourceSelection entranceVideoMessageSelection {
            get {
                return this.entranceVideoMessageSelectionField;
            }
            set {
                this.entranceVideoMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entranceVideoMessageSelectionSpecified {
            get {
                return this.entranceVideoMessageSelectionFieldSpecified;
            }
            set {
                this.entranceVideoMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify entranceMessageVideoUrlList {
            get {
                return this.entranceMessageVideoUrlListField;
            }
            set {
                this.entranceMessageVideoUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify20 entranceMessageVideoFileList {
            get {
                return this.entranceMessageVideoFileListField;
            }
            set {
                this.entranceMessageVideoFileListField = value;
            }
        }
        
        public bool playPeriodicComfortMessage {
            get {
                return this.playPeriodicComfortMessageField;
            }
            set {
                this.playPeriodicComfortMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playPeriodicComfortMessageSpecified {
            get {
                return this.playPeriodicComfortMessageFieldSpecified;
            }
            set {
                this.playPeriodicComfortMessageFieldSpecified = value;
            }
        }
        
        public int timeBetweenComfortMessagesSeconds {
            get {
                return this.timeBetweenComfortMessagesSecondsField;
            }
            set {
                this.timeBetweenComfortMessagesSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeBetweenComfortMessagesSecondsSpecified {
            get {
                return this.timeBetweenComfortMessagesSecondsFieldSpecified;
            }
            set {
                this.timeBetweenComfortMessagesSecondsFieldSpecified = value;
            }
        }
        
        public ExtendedFileResourceSelection periodicComfortAudioMessageSelection {
            get {
                return this.periodicComfortAudioMessageSelectionField;
            }
            set {
                this.periodicComfortAudioMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodicComfortAudioMessageSelectionSpecified {
            get {
                return this.periodicComfortAudioMessageSelectionFieldSpecified;
            }
            set {
                this.periodicComfortAudioMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify periodicComfortMessageAudioUrlList {
            get {
                return this.periodicComfortMessageAudioUrlListField;
            }
            set {
                this.periodicComfortMessageAudioUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify20 periodicComfortMessageAudioFileList {
            get {
                return this.periodicComfortMessageAudioFileListField;
            }
            set {
                this.periodicComfortMessageAudioFileListField = value;
            }
        }
        
        public ExtendedFileResourceSelection periodicComfortVideoMessageSelection {
            get {
                return this.periodicComfortVideoMessageSelectionField;
            }
            set {
                this.periodicComfortVideoMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodicComfortVideoMessageSelectionSpecified {
            get {
                return this.periodicComfortVideoMessageSelectionFieldSpecified;
            }
            set {
                this.periodicComfortVideoMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify periodicComfortMessageVideoUrlList {
            get {
                return this.periodicComfortMessageVideoUrlListField;
            }
            set {
                this.periodicComfortMessageVideoUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify20 periodicComfortMessageVideoFileList {
            get {
                return this.periodicComfortMessageVideoFileListField;
            }
            set {
                this.periodicComfortMessageVideoFileListField = value;
            }
        }
        
        public bool enableMediaOnHoldForQueuedCalls {
            get {
                return this.enableMediaOnHoldForQueuedCallsField;
            }
            set {
                this.enableMediaOnHoldForQueuedCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMediaOnHoldForQueuedCallsSpecified {
            get {
                return this.enableMediaOnHoldForQueuedCallsFieldSpecified;
            }
            set {
                this.enableMediaOnHoldForQueuedCallsFieldSpecified = value;
            }
        }
        
        public CallCenterMediaOnHoldSourceModify20 mediaOnHoldSource {
            get {
                return this.mediaOnHoldSourceField;
            }
            set {
                this.mediaOnHoldSourceField = value;
            }
        }
        
        public bool mediaOnHoldUseAlternateSourceForInternalCalls {
            get {
                return this.mediaOnHoldUseAlternateSourceForInternalCallsField;
            }
            set {
                this.mediaOnHoldUseAlternateSourceForInternalCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaOnHoldUseAlternateSourceForInternalCallsSpecified {
            get {
                return this.mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified;
            }
            set {
                this.mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified = value;
            }
        }
        
        public CallCenterMediaOnHoldSourceModify20 mediaOnHoldInternalSource {
            get {
                return this.mediaOnHoldInternalSourceField;
            }
            set {
                this.mediaOnHoldInternalSourceField = value;
            }
        }
        
        public bool playWhisperMessage {
            get {
                return this.playWhisperMessageField;
            }
            set {
                this.playWhisperMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playWhisperMessageSpecified {
            get {
                return this.playWhisperMessageFieldSpecified;
            }
            set {
                this.playWhisperMessageFieldSpecified = value;
            }
        }
        
        public ExtendedFileResourceSelection whisperAudioMessageSelection {
            get {
                return this.whisperAudioMessageSelectionField;
            }
            set {
                this.whisperAudioMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool whisperAudioMessageSelectionSpecified {
            get {
                return this.whisperAudioMessageSelectionFieldSpecified;
            }
            set {
                this.whisperAudioMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify whisperMessageAudioUrlList {
            get {
                return this.whisperMessageAudioUrlListField;
            }
            set {
                this.whisperMessageAudioUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify20 whisperMessageAudioFileList {
            get {
                return this.whisperMessageAudioFileListField;
            }
            set {
                this.whisperMessageAudioFileListField = value;
            }
        }
        
        public ExtendedFileResourceSelection whisperVideoMessageSelection {
            get {
                return this.whisperVideoMessageSelectionField;
            }
            set {
                this.whisperVideoMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool whisperVideoMessageSelectionSpecified {
            get {
                return this.whisperVideoMessageSelectionFieldSpecified;
            }
            set {
                this.whisperVideoMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify whisperMessageVideoUrlList {
            get {
                return this.whisperMessageVideoUrlListField;
            }
            set {
                this.whisperMessageVideoUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify20 whisperMessageVideoFileList {
            get {
                return this.whisperMessageVideoFileListField;
            }
            set {
                this.whisperMessageVideoFileListField = value;
            }
        }
        
        public EstimatedWaitMessageOptionsModify estimatedWaitMessageOptionsModify {
            get {
                return this.estimatedWaitMessageOptionsModifyField;
            }
            set {
                this.estimatedWaitMessageOptionsModifyField = value;
            }
        }
    }
}
