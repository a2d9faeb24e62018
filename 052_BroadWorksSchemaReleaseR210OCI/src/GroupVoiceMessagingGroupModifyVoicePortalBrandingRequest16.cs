namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupVoiceMessagingGroupModifyVoicePortalBrandingRequest16 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private VoiceMessagingBrandingSelection voicePortalGreetingSelectionField;
        
        private bool voicePortalGreetingSelectionFieldSpecified;
        
        private LabeledMediaFileResource voicePortalGreetingFileField;
        
        private VoiceMessagingBrandingSelection voiceMessagingGreetingSelectionField;
        
        private bool voiceMessagingGreetingSelectionFieldSpecified;
        
        private LabeledMediaFileResource voiceMessagingGreetingFileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingBrandingSelection voicePortalGreetingSelection {
            get {
                return this.voicePortalGreetingSelectionField;
            }
            set {
                this.voicePortalGreetingSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voicePortalGreetingSelectionSpecified {
            get {
                return this.voicePortalGreetingSelectionFieldSpecified;
            }
            set {
                this.voicePortalGreetingSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource voicePortalGreetingFile {
            get {
                return this.voicePortalGreetingFileField;
            }
            set {
                this.voicePortalGreetingFileField = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingBrandingSelection voiceMessagingGreetingSelection {
            get {
                return this.voiceMessagingGreetingSelectionField;
            }
            set {
                this.voiceMessagingGreetingSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voiceMessagingGreetingSelectionSpecified {
            get {
                return this.voiceMessagingGreetingSelectionFieldSpecified;
            }
            set {
                this.voiceMessagingGreetingSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource voiceMessagingGreetingFile {
            get {
                return this.voiceMessagingGreetingFileField;
            }
            set {
                this.voiceMessagingGreetingFileField = value;
            }
        }
    }
}
