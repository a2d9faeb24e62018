namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetAnnouncementResponse19 : OCIDataResponse
    {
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

        private CallCenterMediaOnHoldSourceRead19 mediaOnHoldSourceField;

        private bool mediaOnHoldUseAlternateSourceForInternalCallsField;

        private bool mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified;

        private CallCenterMediaOnHoldSourceRead19 mediaOnHoldInternalSourceField;

        private bool playWhisperMessageField;

        private bool playWhisperMessageFieldSpecified;

        private ExtendedFileResourceSelection whisperAudioMessageSelectionField;

        private bool whisperAudioMessageSelectionFieldSpecified;

        private CallCenterAnnouncementURLList whisperMessageAudioUrlListField;

        private CallCenterAnnouncementDescriptionList whisperMessageAudioFileListField;

        private CallCenterAnnouncementMediaFileTypeList whisperMessageAudioMediaTypeListField;

        private ExtendedFileResourceSelection whisperVideoMessageSelectionField;

        private bool whisperVideoMessageSelectionFieldSpecified;

        private CallCenterAnnouncementURLList whisperMessageVideoUrlListField;

        private CallCenterAnnouncementDescriptionList whisperMessageVideoFileListField;

        private CallCenterAnnouncementMediaFileTypeList whisperMessageVideoMediaTypeListField;

        private EstimatedWaitMessageOptionsRead17sp4 estimatedWaitMessageOptionsReadField;

        /// <remarks/>
        public bool playEntranceMessage
        {
            get
            {
                return this.playEntranceMessageField;
            }
            set
            {
                this.playEntranceMessageField = value;
            }
        }

        /// <remarks/>
        public bool mandatoryEntranceMessage
        {
            get
            {
                return this.mandatoryEntranceMessageField;
            }
            set
            {
                this.mandatoryEntranceMessageField = value;
            }
        }

        /// <remarks/>
        public ExtendedFileResourceSelection entranceAudioMessageSelection
        {
            get
            {
                return this.entranceAudioMessageSelectionField;
            }
            set
            {
                this.entranceAudioMessageSelectionField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementURLList entranceMessageAudioUrlList
        {
            get
            {
                return this.entranceMessageAudioUrlListField;
            }
            set
            {
                this.entranceMessageAudioUrlListField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementDescriptionList entranceMessageAudioFileList
        {
            get
            {
                return this.entranceMessageAudioFileListField;
            }
            set
            {
                this.entranceMessageAudioFileListField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList entranceMessageAudioMediaTypeList
        {
            get
            {
                return this.entranceMessageAudioMediaTypeListField;
            }
            set
            {
                this.entranceMessageAudioMediaTypeListField = value;
            }
        }

        /// <remarks/>
        public ExtendedFileResourceSelection entranceVideoMessageSelection
        {
            get
            {
                return this.entranceVideoMessageSelectionField;
            }
            set
            {
                this.entranceVideoMessageSelectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entranceVideoMessageSelectionSpecified
        {
            get
            {
                return this.entranceVideoMessageSelectionFieldSpecified;
            }
            set
            {
                this.entranceVideoMessageSelectionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementURLList entranceMessageVideoUrlList
        {
            get
            {
                return this.entranceMessageVideoUrlListField;
            }
            set
            {
                this.entranceMessageVideoUrlListField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementDescriptionList entranceMessageVideoFileList
        {
            get
            {
                return this.entranceMessageVideoFileListField;
            }
            set
            {
                this.entranceMessageVideoFileListField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList entranceMessageVideoMediaTypeList
        {
            get
            {
                return this.entranceMessageVideoMediaTypeListField;
            }
            set
            {
                this.entranceMessageVideoMediaTypeListField = value;
            }
        }

        /// <remarks/>
        public bool playPeriodicComfortMessage
        {
            get
            {
                return this.playPeriodicComfortMessageField;
            }
            set
            {
                this.playPeriodicComfortMessageField = value;
            }
        }

        /// <remarks/>
        public int timeBetweenComfortMessagesSeconds
        {
            get
            {
                return this.timeBetweenComfortMessagesSecondsField;
            }
            set
            {
                this.timeBetweenComfortMessagesSecondsField = value;
            }
        }

        /// <remarks/>
        public ExtendedFileResourceSelection periodicComfortAudioMessageSelection
        {
            get
            {
                return this.periodicComfortAudioMessageSelectionField;
            }
            set
            {
                this.periodicComfortAudioMessageSelectionField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementURLList periodicComfortMessageAudioUrlList
        {
            get
            {
                return this.periodicComfortMessageAudioUrlListField;
            }
            set
            {
                this.periodicComfortMessageAudioUrlListField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementDescriptionList periodicComfortMessageAudioFileList
        {
            get
            {
                return this.periodicComfortMessageAudioFileListField;
            }
            set
            {
                this.periodicComfortMessageAudioFileListField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList periodicComfortMessageAudioMediaTypeList
        {
            get
            {
                return this.periodicComfortMessageAudioMediaTypeListField;
            }
            set
            {
                this.periodicComfortMessageAudioMediaTypeListField = value;
            }
        }

        /// <remarks/>
        public ExtendedFileResourceSelection periodicComfortVideoMessageSelection
        {
            get
            {
                return this.periodicComfortVideoMessageSelectionField;
            }
            set
            {
                this.periodicComfortVideoMessageSelectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodicComfortVideoMessageSelectionSpecified
        {
            get
            {
                return this.periodicComfortVideoMessageSelectionFieldSpecified;
            }
            set
            {
                this.periodicComfortVideoMessageSelectionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementURLList periodicComfortMessageVideoUrlList
        {
            get
            {
                return this.periodicComfortMessageVideoUrlListField;
            }
            set
            {
                this.periodicComfortMessageVideoUrlListField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementDescriptionList periodicComfortMessageVideoFileList
        {
            get
            {
                return this.periodicComfortMessageVideoFileListField;
            }
            set
            {
                this.periodicComfortMessageVideoFileListField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList periodicComfortMessageVideoMediaTypeList
        {
            get
            {
                return this.periodicComfortMessageVideoMediaTypeListField;
            }
            set
            {
                this.periodicComfortMessageVideoMediaTypeListField = value;
            }
        }

        /// <remarks/>
        public bool enableMediaOnHoldForQueuedCalls
        {
            get
            {
                return this.enableMediaOnHoldForQueuedCallsField;
            }
            set
            {
                this.enableMediaOnHoldForQueuedCallsField = value;
            }
        }

        /// <remarks/>
        public CallCenterMediaOnHoldSourceRead19 mediaOnHoldSource
        {
            get
            {
                return this.mediaOnHoldSourceField;
            }
            set
            {
                this.mediaOnHoldSourceField = value;
            }
        }

        /// <remarks/>
        public bool mediaOnHoldUseAlternateSourceForInternalCalls
        {
            get
            {
                return this.mediaOnHoldUseAlternateSourceForInternalCallsField;
            }
            set
            {
                this.mediaOnHoldUseAlternateSourceForInternalCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaOnHoldUseAlternateSourceForInternalCallsSpecified
        {
            get
            {
                return this.mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified;
            }
            set
            {
                this.mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public CallCenterMediaOnHoldSourceRead19 mediaOnHoldInternalSource
        {
            get
            {
                return this.mediaOnHoldInternalSourceField;
            }
            set
            {
                this.mediaOnHoldInternalSourceField = value;
            }
        }

        /// <remarks/>
        public bool playWhisperMessage
        {
            get
            {
                return this.playWhisperMessageField;
            }
            set
            {
                this.playWhisperMessageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playWhisperMessageSpecified
        {
            get
            {
                return this.playWhisperMessageFieldSpecified;
            }
            set
            {
                this.playWhisperMessageFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ExtendedFileResourceSelection whisperAudioMessageSelection
        {
            get
            {
                return this.whisperAudioMessageSelectionField;
            }
            set
            {
                this.whisperAudioMessageSelectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool whisperAudioMessageSelectionSpecified
        {
            get
            {
                return this.whisperAudioMessageSelectionFieldSpecified;
            }
            set
            {
                this.whisperAudioMessageSelectionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementURLList whisperMessageAudioUrlList
        {
            get
            {
                return this.whisperMessageAudioUrlListField;
            }
            set
            {
                this.whisperMessageAudioUrlListField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementDescriptionList whisperMessageAudioFileList
        {
            get
            {
                return this.whisperMessageAudioFileListField;
            }
            set
            {
                this.whisperMessageAudioFileListField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList whisperMessageAudioMediaTypeList
        {
            get
            {
                return this.whisperMessageAudioMediaTypeListField;
            }
            set
            {
                this.whisperMessageAudioMediaTypeListField = value;
            }
        }

        /// <remarks/>
        public ExtendedFileResourceSelection whisperVideoMessageSelection
        {
            get
            {
                return this.whisperVideoMessageSelectionField;
            }
            set
            {
                this.whisperVideoMessageSelectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool whisperVideoMessageSelectionSpecified
        {
            get
            {
                return this.whisperVideoMessageSelectionFieldSpecified;
            }
            set
            {
                this.whisperVideoMessageSelectionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementURLList whisperMessageVideoUrlList
        {
            get
            {
                return this.whisperMessageVideoUrlListField;
            }
            set
            {
                this.whisperMessageVideoUrlListField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementDescriptionList whisperMessageVideoFileList
        {
            get
            {
                return this.whisperMessageVideoFileListField;
            }
            set
            {
                this.whisperMessageVideoFileListField = value;
            }
        }

        /// <remarks/>
        public CallCenterAnnouncementMediaFileTypeList whisperMessageVideoMediaTypeList
        {
            get
            {
                return this.whisperMessageVideoMediaTypeListField;
            }
            set
            {
                this.whisperMessageVideoMediaTypeListField = value;
            }
        }

        /// <remarks/>
        public EstimatedWaitMessageOptionsRead17sp4 estimatedWaitMessageOptionsRead
        {
            get
            {
                return this.estimatedWaitMessageOptionsReadField;
            }
            set
            {
                this.estimatedWaitMessageOptionsReadField = value;
            }
        }
    }

}
