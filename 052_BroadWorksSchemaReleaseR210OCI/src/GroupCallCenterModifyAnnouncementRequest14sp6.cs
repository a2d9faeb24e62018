namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyAnnouncementRequest14sp6 : OCIRequest {
        private string serviceUserIdField;
        private CallCenterAnnouncementSelection entranceMessageSelectionField;
        private bool entranceMessageSelectionFieldSpecified;
        private LabeledFileResource entranceMessageAudioFileField;
        private LabeledFileResource entranceMessageVideoFileField;
        private CallCenterAnnouncementSelection periodicComfortMessageSelectionField;
        private bool periodicComfortMessageSelectionFieldSpecified;
        private LabeledFileResource periodicComfortMessageAudioFileField;
        private LabeledFileResource periodicComfortMessageVideoFileField;

        private CallCenterMusicOnHoldSourceModify onHoldSourceField;

        private bool onHoldUseAlternateSourceForInternalCallsField;

        private bool onHoldUseAlternateSourceForInternalCallsFieldSpecified;

        private CallCenterMusicOnHoldSourceModify onHoldInternalSourceField;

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
        public CallCenterAnnouncementSelection entranceMessageSelection {
            get {
                return this.entranceMessageSelectionField;
            }
            set {
                this.entranceMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool entranceMessageSelectionSpecified {
            get {
                return this.entranceMessageSelectionFieldSpecified;
            }
            set {
                this.entranceMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LabeledFileResource entranceMessageAudioFile {
            get {
                return this.entranceMessageAudioFileField;
            }
            set {
                this.entranceMessageAudioFileField = value;
            }
        }
        
        /// <remarks/>
        public LabeledFileResource entranceMessageVideoFile {
            get {
                return this.entranceMessageVideoFileField;
            }
            set {
                this.entranceMessageVideoFileField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementSelection periodicComfortMessageSelection {
            get {
                return this.periodicComfortMessageSelectionField;
            }
            set {
                this.periodicComfortMessageSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool periodicComfortMessageSelectionSpecified {
            get {
                return this.periodicComfortMessageSelectionFieldSpecified;
            }
            set {
                this.periodicComfortMessageSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LabeledFileResource periodicComfortMessageAudioFile {
            get {
                return this.periodicComfortMessageAudioFileField;
            }
            set {
                this.periodicComfortMessageAudioFileField = value;
            }
        }
        
        /// <remarks/>
        public LabeledFileResource periodicComfortMessageVideoFile {
            get {
                return this.periodicComfortMessageVideoFileField;
            }
            set {
                this.periodicComfortMessageVideoFileField = value;
            }
        }

        /// <remarks/>
        public CallCenterMusicOnHoldSourceModify onHoldSource
        {
            get
            {
                return this.onHoldSourceField;
            }
            set
            {
                this.onHoldSourceField = value;
            }
        }

        /// <remarks/>
        public bool onHoldUseAlternateSourceForInternalCalls
        {
            get
            {
                return this.onHoldUseAlternateSourceForInternalCallsField;
            }
            set
            {
                this.onHoldUseAlternateSourceForInternalCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool onHoldUseAlternateSourceForInternalCallsSpecified
        {
            get
            {
                return this.onHoldUseAlternateSourceForInternalCallsFieldSpecified;
            }
            set
            {
                this.onHoldUseAlternateSourceForInternalCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public CallCenterMusicOnHoldSourceModify onHoldInternalSource
        {
            get
            {
                return this.onHoldInternalSourceField;
            }
            set
            {
                this.onHoldInternalSourceField = value;
            }
        }
    }
}
