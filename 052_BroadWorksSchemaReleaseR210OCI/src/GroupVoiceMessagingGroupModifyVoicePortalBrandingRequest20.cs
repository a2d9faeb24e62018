namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupVoiceMessagingGroupModifyVoicePortalBrandingRequest20 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private VoiceMessagingBrandingSelection voicePortalGreetingSelectionField;
        
        private bool voicePortalGreetingSelectionFieldSpecified;
        
        private AnnouncementFileKey voicePortalGreetingFileField;
        
        private VoiceMessagingBrandingSelection voiceMessagingGreetingSelectionField;
        
        private bool voiceMessagingGreetingSelectionFieldSpecified;
        
        private AnnouncementFileKey voiceMessagingGreetingFileField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        public VoiceMessagingBrandingSelection voicePortalGreetingSelection {
            get {
                return this.voicePortalGreetingSelectionField;
            }
            set {
                this.voicePortalGreetingSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voicePortalGreetingSelectionSpecified {
            get {
                return this.voicePortalGreetingSelectionFieldSpecified;
            }
            set {
                this.voicePortalGreetingSelectionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileKey voicePortalGreetingFile {
            get {
                return this.voicePortalGreetingFileField;
            }
            set {
                this.voicePortalGreetingFileField = value;
            }
        }
        
        public VoiceMessagingBrandingSelection voiceMessagingGreetingSelection {
            get {
                return this.voiceMessagingGreetingSelectionField;
            }
            set {
                this.voiceMessagingGreetingSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voiceMessagingGreetingSelectionSpecified {
            get {
                return this.voiceMessagingGreetingSelectionFieldSpecified;
            }
            set {
                this.voiceMessagingGreetingSelectionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileKey voiceMessagingGreetingFile {
            get {
                return this.voiceMessagingGreetingFileField;
            }
            set {
                this.voiceMessagingGreetingFileField = value;
            }
        }
    }
}
