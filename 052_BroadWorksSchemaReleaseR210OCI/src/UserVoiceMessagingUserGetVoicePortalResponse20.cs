using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoiceMessagingUserGetVoicePortalResponse20 : OCIDataResponse
    {
        private bool usePersonalizedNameField;
        private bool voicePortalAutoLoginField;
        private AnnouncementFileLevelKey personalizedNameAudioFileField;

        /// <remarks/>
        public bool usePersonalizedName
        {
            get
            {
                return this.usePersonalizedNameField;
            }
            set
            {
                this.usePersonalizedNameField = value;
            }
        }

        /// <remarks/>
        public bool voicePortalAutoLogin
        {
            get
            {
                return this.voicePortalAutoLoginField;
            }
            set
            {
                this.voicePortalAutoLoginField = value;
            }
        }

        /// <remarks/>
        public AnnouncementFileLevelKey personalizedNameAudioFile
        {
            get
            {
                return this.personalizedNameAudioFileField;
            }
            set
            {
                this.personalizedNameAudioFileField = value;
            }
        }
    }
}
