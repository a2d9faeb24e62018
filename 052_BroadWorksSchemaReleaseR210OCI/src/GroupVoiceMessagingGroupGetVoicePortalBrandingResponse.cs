using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupVoiceMessagingGroupGetVoicePortalBrandingResponse : OCIDataResponse {
        
        private VoiceMessagingBrandingSelection voicePortalGreetingSelectionField;
        
        private string voicePortalGreetingFileDescriptionField;
        
        private VoiceMessagingBrandingSelection voiceMessagingGreetingSelectionField;
        
        private string voiceMessagingGreetingFileDescriptionField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string voicePortalGreetingFileDescription {
            get {
                return this.voicePortalGreetingFileDescriptionField;
            }
            set {
                this.voicePortalGreetingFileDescriptionField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string voiceMessagingGreetingFileDescription {
            get {
                return this.voiceMessagingGreetingFileDescriptionField;
            }
            set {
                this.voiceMessagingGreetingFileDescriptionField = value;
            }
        }
    }
}
