namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class GroupCallCenterGetDNISAnnouncementResponse17sp4 : OCIDataResponse {
        
        private bool playEntranceMessageField;
        
        private bool mandatoryEntranceMessageField;
        
        private ExtendedFileResourceSelection entranceAudioMessageSelectionField;
        
        private CallCenterAnnouncementURLList entranceMessageAudioUrlListField;
        
        private CallCenterAnnouncementDescriptionList entranceMessageAudioFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList entranceMessageAudioMediaTypeListField;
        
        private ExtendedFileResourceSelection entranceVideoMessageSelectionField;
        
        private bool entranceVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLList entranceMessageVideoUrlListField;
        
        private CallCenterAnnouncementDescriptionList entranceMessageVideoFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList entranceMessageVideoMediaTypeListField;
        
        private bool playPeriodicComfortMessageField;
        
        private int timeBetweenComfortMessagesSecondsField;
        
        private ExtendedFileResourceSelection periodicComfortAudioMessageSelectionField;
        
        private CallCenterAnnouncementURLList periodicComfortMessageAudioUrlListField;
        
        private CallCenterAnnouncementDescriptionList periodicComfortMessageAudioFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList periodicComfortMessageAudioMediaTypeListField;
        
        private ExtendedFileResourceSelection periodicComfortVideoMessageSelectionField;
        
        private bool periodicComfortVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLList periodicComfortMessageVideoUrlListField;
        
        private CallCenterAnnouncementDescriptionList periodicComfortMessageVideoFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList periodicComfortMessageVideoMediaTypeListField;
        
        private bool enableMediaOnHoldForQueuedCallsField;
        
        private CallCenterMediaOnHoldSourceRead17 mediaOnHoldSourceField;
        
        private bool playWhisperMessageField;
        
        private ExtendedFileResourceSelection whisperAudioMessageSelectionField;
        
        private CallCenterAnnouncementURLList whisperMessageAudioUrlListField;
        
        private CallCenterAnnouncementDescriptionList whisperMessageAudioFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList whisperMessageAudioMediaTypeListField;
        
        private ExtendedFileResourceSelection whisperVideoMessageSelectionField;
        
        private bool whisperVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLList whisperMessageVideoUrlListField;
        
        private CallCenterAnnouncementDescriptionList whisperMessageVideoFileListField;
        
        private CallCenterAnnouncementMediaFileTypeList whisperMessageVideoMediaTypeListField;

        private EstimatedWaitMessageOptionsRead17sp4 estimatedWaitMessageOptionsReadField;

        public bool playEntranceMessage {
            get {
                return this.playEntranceMessageField;
            }
            set {
                this.playEntranceMessageField = value;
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
        
        public ExtendedFileResourceSelection entranceAudioMessageSelection {
            get {
                return this.entranceAudioMessageSelectionField;
            }
            set {
                this.entranceAudioMessageSelectionField = value;
            }
        }
        
        public CallCenterAnnouncementURLList entranceMessageAudioUrlList {
            get {
                return this.entranceMessageAudioUrlListField;
            }
            set {
                this.entranceMessageAudioUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementDescriptionList entranceMessageAudioFileList {
            get {
                return this.entranceMessageAudioFileListField;
            }
            set {
                this.entranceMessageAudioFileListField = value;
            }
        }
        
        public CallCenterAnnouncementMediaFileTypeList entranceMessageAudioMediaTypeList {
            get {
                return this.entranceMessageAudioMediaTypeListField;
            }
            set {
                this.entranceMessageAudioMediaTypeListField = value;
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

        public CallCenterAnnouncementURLList entranceMessageVideoUrlList {
            get {
                return this.entranceMessageVideoUrlListField;
            }
            set {
                this.entranceMessageVideoUrlListField = value;
            }
        }

        public CallCenterAnnouncementDescriptionList entranceMessageVideoFileList {
            get {
                return this.entranceMessageVideoFileListField;
            }
            set {
                this.entranceMessageVideoFileListField = value;
            }
        }

        public CallCenterAnnouncementMediaFileTypeList entranceMessageVideoMediaTypeList {
            get {
                return this.entranceMessageVideoMediaTypeListField;
            }
            set {
                this.entranceMessageVideoMediaTypeListField = value;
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
        
        public int timeBetweenComfortMessagesSeconds {
            get {
                return this.timeBetweenComfortMessagesSecondsField;
            }
            set {
                this.timeBetweenComfortMessagesSecondsField = value;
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
        
        public CallCenterAnnouncementURLList periodicComfortMessageAudioUrlList {
            get {
                return this.periodicComfortMessageAudioUrlListField;
            }
            set {
                this.periodicComfortMessageAudioUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementDescriptionList periodicComfortMessageAudioFileList {
            get {
                return this.periodicComfortMessageAudioFileListField;
            }
            set {
                this.periodicComfortMessageAudioFileListField = value;
            }
        }
        
        public CallCenterAnnouncementMediaFileTypeList periodicComfortMessageAudioMediaTypeList {
            get {
                return this.periodicComfortMessageAudioMediaTypeListField;
            }
            set {
                this.periodicComfortMessageAudioMediaTypeListField = value;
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
        
        public CallCenterAnnouncementURLList periodicComfortMessageVideoUrlList {
            get {
                return this.periodicComfortMessageVideoUrlListField;
            }
            set {
                this.periodicComfortMessageVideoUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementDescriptionList periodicComfortMessageVideoFileList {
            get {
                return this.periodicComfortMessageVideoFileListField;
            }
            set {
                this.periodicComfortMessageVideoFileListField = value;
            }
        }
        
        public CallCenterAnnouncementMediaFileTypeList periodicComfortMessageVideoMediaTypeList {
            get {
                return this.periodicComfortMessageVideoMediaTypeListField;
            }
            set {
                this.periodicComfortMessageVideoMediaTypeListField = value;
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
        
        public CallCenterMediaOnHoldSourceRead17 mediaOnHoldSource {
            get {
                return this.mediaOnHoldSourceField;
            }
            set {
                this.mediaOnHoldSourceField = value;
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
        
        public ExtendedFileResourceSelection whisperAudioMessageSelection {
            get {
                return this.whisperAudioMessageSelectionField;
            }
            set {
                this.whisperAudioMessageSelectionField = value;
            }
        }

        public CallCenterAnnouncementURLList whisperMessageAudioUrlList {
            get {
                return this.whisperMessageAudioUrlListField;
            }
            set {
                this.whisperMessageAudioUrlListField = value;
            }
        }

        public CallCenterAnnouncementDescriptionList whisperMessageAudioFileList {
            get {
                return this.whisperMessageAudioFileListField;
            }
            set {
                this.whisperMessageAudioFileListField = value;
            }
        }

        public CallCenterAnnouncementMediaFileTypeList whisperMessageAudioMediaTypeList {
            get {
                return this.whisperMessageAudioMediaTypeListField;
            }
            set {
                this.whisperMessageAudioMediaTypeListField = value;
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
        
        public CallCenterAnnouncementURLList whisperMessageVideoUrlList {
            get {
                return this.whisperMessageVideoUrlListField;
            }
            set {
                this.whisperMessageVideoUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementDescriptionList whisperMessageVideoFileList {
            get {
                return this.whisperMessageVideoFileListField;
            }
            set {
                this.whisperMessageVideoFileListField = value;
            }
        }
        
        public CallCenterAnnouncementMediaFileTypeList whisperMessageVideoMediaTypeList {
            get {
                return this.whisperMessageVideoMediaTypeListField;
            }
            set {
                this.whisperMessageVideoMediaTypeListField = value;
            }
        }

        public EstimatedWaitMessageOptionsRead17sp4 estimatedWaitMessageOptionsRead {
            get {
                return this.estimatedWaitMessageOptionsReadField;
            }
            set {
                this.estimatedWaitMessageOptionsReadField = value;
            }
        }
    }
}
