namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to a GroupCallCenterGetAnnouncementRequest16.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterGetAnnouncementResponse16 : OCIDataResponse
    {
        
        private bool playEntranceMessageField;
        
        private bool mandatoryEntranceMessageField;
        
        private ExtendedFileResourceSelection entranceAudioMessageSelectionField;
        
        private string entranceAudioFileUrlField;
        
        private string entranceMessageAudioFileDescriptionField;
        
        private MediaFileType entranceAudioFileMediaTypeField;
        
        private bool entranceAudioFileMediaTypeFieldSpecified;
        
        private ExtendedFileResourceSelection entranceVideoMessageSelectionField;
        
        private bool entranceVideoMessageSelectionFieldSpecified;
        
        private string entranceVideoFileUrlField;
        
        private string entranceMessageVideoFileDescriptionField;
        
        private MediaFileType entranceVideoFileMediaTypeField;
        
        private bool entranceVideoFileMediaTypeFieldSpecified;
        
        private bool playPeriodicComfortMessageField;
        
        private int timeBetweenComfortMessagesSecondsField;
        
        private ExtendedFileResourceSelection periodicComfortAudioMessageSelectionField;
        
        private string periodicComfortAudioFileUrlField;
        
        private string periodicComfortMessageAudioFileDescriptionField;
        
        private MediaFileType periodicComfortAudioFileMediaTypeField;
        
        private bool periodicComfortAudioFileMediaTypeFieldSpecified;
        
        private ExtendedFileResourceSelection periodicComfortVideoMessageSelectionField;
        
        private bool periodicComfortVideoMessageSelectionFieldSpecified;
        
        private string periodicComfortVideoFileUrlField;
        
        private string periodicComfortMessageVideoFileDescriptionField;
        
        private MediaFileType periodicComfortVideoFileMediaTypeField;
        
        private bool periodicComfortVideoFileMediaTypeFieldSpecified;
        
        private bool enableMediaOnHoldForQueuedCallsField;
        
        private CallCenterMediaOnHoldSourceRead16 mediaOnHoldSourceField;
        
        private bool mediaOnHoldUseAlternateSourceForInternalCallsField;
        
        private bool mediaOnHoldUseAlternateSourceForInternalCallsFieldSpecified;
        
        private CallCenterMediaOnHoldSourceRead16 mediaOnHoldInternalSourceField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string entranceAudioFileUrl
        {
            get
            {
                return this.entranceAudioFileUrlField;
            }
            set
            {
                this.entranceAudioFileUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string entranceMessageAudioFileDescription
        {
            get
            {
                return this.entranceMessageAudioFileDescriptionField;
            }
            set
            {
                this.entranceMessageAudioFileDescriptionField = value;
            }
        }
        
        public MediaFileType entranceAudioFileMediaType
        {
            get
            {
                return this.entranceAudioFileMediaTypeField;
            }
            set
            {
                this.entranceAudioFileMediaTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entranceAudioFileMediaTypeSpecified
        {
            get
            {
                return this.entranceAudioFileMediaTypeFieldSpecified;
            }
            set
            {
                this.entranceAudioFileMediaTypeFieldSpecified = value;
            }
        }
        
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string entranceVideoFileUrl
        {
            get
            {
                return this.entranceVideoFileUrlField;
            }
            set
            {
                this.entranceVideoFileUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string entranceMessageVideoFileDescription
        {
            get
            {
                return this.entranceMessageVideoFileDescriptionField;
            }
            set
            {
                this.entranceMessageVideoFileDescriptionField = value;
            }
        }
        
        public MediaFileType entranceVideoFileMediaType
        {
            get
            {
                return this.entranceVideoFileMediaTypeField;
            }
            set
            {
                this.entranceVideoFileMediaTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entranceVideoFileMediaTypeSpecified
        {
            get
            {
                return this.entranceVideoFileMediaTypeFieldSpecified;
            }
            set
            {
                this.entranceVideoFileMediaTypeFieldSpecified = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string periodicComfortAudioFileUrl
        {
            get
            {
                return this.periodicComfortAudioFileUrlField;
            }
            set
            {
                this.periodicComfortAudioFileUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string periodicComfortMessageAudioFileDescription
        {
            get
            {
                return this.periodicComfortMessageAudioFileDescriptionField;
            }
            set
            {
                this.periodicComfortMessageAudioFileDescriptionField = value;
            }
        }
        
        public MediaFileType periodicComfortAudioFileMediaType
        {
            get
            {
                return this.periodicComfortAudioFileMediaTypeField;
            }
            set
            {
                this.periodicComfortAudioFileMediaTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodicComfortAudioFileMediaTypeSpecified
        {
            get
            {
                return this.periodicComfortAudioFileMediaTypeFieldSpecified;
            }
            set
            {
                this.periodicComfortAudioFileMediaTypeFieldSpecified = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string periodicComfortVideoFileUrl
        {
            get
            {
                return this.periodicComfortVideoFileUrlField;
            }
            set
            {
                this.periodicComfortVideoFileUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string periodicComfortMessageVideoFileDescription
        {
            get
            {
                return this.periodicComfortMessageVideoFileDescriptionField;
            }
            set
            {
                this.periodicComfortMessageVideoFileDescriptionField = value;
            }
        }
        
        public MediaFileType periodicComfortVideoFileMediaType
        {
            get
            {
                return this.periodicComfortVideoFileMediaTypeField;
            }
            set
            {
                this.periodicComfortVideoFileMediaTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodicComfortVideoFileMediaTypeSpecified
        {
            get
            {
                return this.periodicComfortVideoFileMediaTypeFieldSpecified;
            }
            set
            {
                this.periodicComfortVideoFileMediaTypeFieldSpecified = value;
            }
        }
        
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
        
        public CallCenterMediaOnHoldSourceRead16 mediaOnHoldSource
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
        
        public CallCenterMediaOnHoldSourceRead16 mediaOnHoldInternalSource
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
    }
}
