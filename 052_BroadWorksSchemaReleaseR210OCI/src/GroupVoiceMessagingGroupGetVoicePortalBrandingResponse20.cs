namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupVoiceMessagingGroupGetVoicePortalBrandingResponse20 : OCIDataResponse
    {

        private VoiceMessagingBrandingSelection voicePortalGreetingSelectionField;

        private AnnouncementFileKey voicePortalGreetingFileField;

        private VoiceMessagingBrandingSelection voiceMessagingGreetingSelectionField;

        private AnnouncementFileKey voiceMessagingGreetingFileField;

        /// <remarks/>
        public VoiceMessagingBrandingSelection voicePortalGreetingSelection
        {
            get
            {
                return this.voicePortalGreetingSelectionField;
            }
            set
            {
                this.voicePortalGreetingSelectionField = value;
            }
        }

        /// <remarks/>
        public AnnouncementFileKey voicePortalGreetingFile
        {
            get
            {
                return this.voicePortalGreetingFileField;
            }
            set
            {
                this.voicePortalGreetingFileField = value;
            }
        }

        /// <remarks/>
        public VoiceMessagingBrandingSelection voiceMessagingGreetingSelection
        {
            get
            {
                return this.voiceMessagingGreetingSelectionField;
            }
            set
            {
                this.voiceMessagingGreetingSelectionField = value;
            }
        }

        /// <remarks/>
        public AnnouncementFileKey voiceMessagingGreetingFile
        {
            get
            {
                return this.voiceMessagingGreetingFileField;
            }
            set
            {
                this.voiceMessagingGreetingFileField = value;
            }
        }
    }
}
