namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CommunicationBarringRedirectingRule15sp2 {
        
        private string criteriaField;
        
        private CommunicationBarringRedirectingAction15sp2 actionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
        
        /// <remarks/>
        public CommunicationBarringRedirectingAction15sp2 action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CommunicationBarringOriginatingRule15sp2 {
        
        private string criteriaField;
        
        private CommunicationBarringOriginatingAction15sp2 actionField;
        
        private string treatmentIdField;
        
        private string transferNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
        
        /// <remarks/>
        public CommunicationBarringOriginatingAction15sp2 action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string treatmentId {
            get {
                return this.treatmentIdField;
            }
            set {
                this.treatmentIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string transferNumber {
            get {
                return this.transferNumberField;
            }
            set {
                this.transferNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterMusicOnHoldSourceRead {
        
        private AudioFileCodec audioFilePreferredCodecField;
        
        private CallCenterAnnouncementSelection messageSourceSelectionField;
        
        private CallCenterMusicOnHoldSourceReadCustomSource customSourceField;
        
        /// <remarks/>
        public AudioFileCodec audioFilePreferredCodec {
            get {
                return this.audioFilePreferredCodecField;
            }
            set {
                this.audioFilePreferredCodecField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementSelection messageSourceSelection {
            get {
                return this.messageSourceSelectionField;
            }
            set {
                this.messageSourceSelectionField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterMusicOnHoldSourceReadCustomSource customSource {
            get {
                return this.customSourceField;
            }
            set {
                this.customSourceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CallCenterMusicOnHoldSourceReadCustomSource {
        
        private string audioFileDescriptionField;
        
        private string videoFileDescriptionField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string videoFileDescription {
            get {
                return this.videoFileDescriptionField;
            }
            set {
                this.videoFileDescriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCenterMusicOnHoldSourceModify {
        
        private AudioFileCodec audioFilePreferredCodecField;
        
        private bool audioFilePreferredCodecFieldSpecified;
        
        private CallCenterAnnouncementSelection messageSourceSelectionField;
        
        private bool messageSourceSelectionFieldSpecified;
        
        private CallCenterMusicOnHoldSourceModifyCustomSource customSourceField;
        
        /// <remarks/>
        public AudioFileCodec audioFilePreferredCodec {
            get {
                return this.audioFilePreferredCodecField;
            }
            set {
                this.audioFilePreferredCodecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioFilePreferredCodecSpecified {
            get {
                return this.audioFilePreferredCodecFieldSpecified;
            }
            set {
                this.audioFilePreferredCodecFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterAnnouncementSelection messageSourceSelection {
            get {
                return this.messageSourceSelectionField;
            }
            set {
                this.messageSourceSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageSourceSelectionSpecified {
            get {
                return this.messageSourceSelectionFieldSpecified;
            }
            set {
                this.messageSourceSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterMusicOnHoldSourceModifyCustomSource customSource {
            get {
                return this.customSourceField;
            }
            set {
                this.customSourceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class CallCenterMusicOnHoldSourceModifyCustomSource {
        
        private LabeledFileResource audioFileField;
        
        private LabeledFileResource videoFileField;
        
        /// <remarks/>
        public LabeledFileResource audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
            }
        }
        
        /// <remarks/>
        public LabeledFileResource videoFile {
            get {
                return this.videoFileField;
            }
            set {
                this.videoFileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AutoAttendantReadMenu {
        
        private AnnouncementSelection announcementSelectionField;
        
        private string audioFileDescriptionField;
        
        private string videoFileDescriptionField;
        
        private bool enableFirstMenuLevelExtensionDialingField;
        
        private AutoAttendantKeyReadConfiguration[] keyConfigurationField;
        
        /// <remarks/>
        public AnnouncementSelection announcementSelection {
            get {
                return this.announcementSelectionField;
            }
            set {
                this.announcementSelectionField = value;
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
        public bool enableFirstMenuLevelExtensionDialing {
            get {
                return this.enableFirstMenuLevelExtensionDialingField;
            }
            set {
                this.enableFirstMenuLevelExtensionDialingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("keyConfiguration")]
        public AutoAttendantKeyReadConfiguration[] keyConfiguration {
            get {
                return this.keyConfigurationField;
            }
            set {
                this.keyConfigurationField = value;
            }
        }
    }
}
