using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// The group's Voice Portal Branding object shows the Voice Portal greetings configuration and definition.
    /// 
    /// The response is either a GroupVoiceMessagingGroupGetVoicePortalBrandingResponse16 or an ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class GroupVoiceMessagingGroupGetVoicePortalBrandingResponse16 : OCIDataResponse {
        
        private VoiceMessagingBrandingSelection voicePortalGreetingSelectionField;
        
        private string voicePortalGreetingFileDescriptionField;
        
        private MediaFileType voicePortalGreetingMediaTypeField;
        
        private bool voicePortalGreetingMediaTypeFieldSpecified;
        
        private VoiceMessagingBrandingSelection voiceMessagingGreetingSelectionField;
        
        private string voiceMessagingGreetingFileDescriptionField;
        
        private MediaFileType voiceMessagingGreetingMediaTypeField;

        private bool voiceMessagingGreetingMediaTypeFieldSpecified;

        public VoiceMessagingBrandingSelection voicePortalGreetingSelection {
            get {
                return this.voicePortalGreetingSelectionField;
            }
            set {
                this.voicePortalGreetingSelectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string voicePortalGreetingFileDescription {
            get {
                return this.voicePortalGreetingFileDescriptionField;
            }
            set {
                this.voicePortalGreetingFileDescriptionField = value;
            }
        }

        public MediaFileType voicePortalGreetingMediaType {
            get {
                return this.voicePortalGreetingMediaTypeField;
            }
            set {
                this.voicePortalGreetingMediaTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool voicePortalGreetingMediaTypeSpecified {
            get {
                return this.voicePortalGreetingMediaTypeFieldSpecified;
            }
            set {
                this.voicePortalGreetingMediaTypeFieldSpecified = value;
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

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string voiceMessagingGreetingFileDescription {
            get {
                return this.voiceMessagingGreetingFileDescriptionField;
            }
            set {
                this.voiceMessagingGreetingFileDescriptionField = value;
            }
        }

        public MediaFileType voiceMessagingGreetingMediaType {
            get {
                return this.voiceMessagingGreetingMediaTypeField;
            }
            set {
                this.voiceMessagingGreetingMediaTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public bool voiceMessagingGreetingMediaTypeSpecified {
            get {
                return this.voiceMessagingGreetingMediaTypeFieldSpecified;
            }
            set {
                this.voiceMessagingGreetingMediaTypeFieldSpecified = value;
            }
        }
    }
}
