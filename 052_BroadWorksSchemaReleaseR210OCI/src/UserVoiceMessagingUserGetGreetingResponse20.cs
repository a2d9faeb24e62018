using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoiceMessagingUserGetGreetingResponse20 : OCIDataResponse
    {
        private AnnouncementSelection busyAnnouncementSelectionField;
        private AnnouncementFileLevelKey busyPersonalAudioFileField;
        private AnnouncementFileLevelKey busyPersonalVideoFileField;
        private VoiceMessagingNoAnswerGreetingSelection noAnswerAnnouncementSelectionField;
        private AnnouncementFileLevelKey noAnswerPersonalAudioFileField;
        private AnnouncementFileLevelKey noAnswerPersonalVideoFileField;
        private VoiceMessagingAlternateNoAnswerGreetingRead20 noAnswerAlternateGreeting01Field;
        private VoiceMessagingAlternateNoAnswerGreetingRead20 noAnswerAlternateGreeting02Field;
        private VoiceMessagingAlternateNoAnswerGreetingRead20 noAnswerAlternateGreeting03Field;
        private bool extendedAwayEnabledField;
        private bool extendedAwayDisableMessageDepositField;
        private AnnouncementFileLevelKey extendedAwayAudioFileField;
        private AnnouncementFileLevelKey extendedAwayVideoFileField;
        private int noAnswerNumberOfRingsField;
        private bool disableMessageDepositField;
        private VoiceMessagingDisableMessageDepositSelection disableMessageDepositActionField;
        private string greetingOnlyForwardDestinationField;

        /// <remarks/>
        public AnnouncementSelection busyAnnouncementSelection
        {
            get
            {
                return this.busyAnnouncementSelectionField;
            }
            set
            {
                this.busyAnnouncementSelectionField = value;
            }
        }

        /// <remarks/>
        public AnnouncementFileLevelKey busyPersonalAudioFile
        {
            get
            {
                return this.busyPersonalAudioFileField;
            }
            set
            {
                this.busyPersonalAudioFileField = value;
            }
        }

        /// <remarks/>
        public AnnouncementFileLevelKey busyPersonalVideoFile
        {
            get
            {
                return this.busyPersonalVideoFileField;
            }
            set
            {
                this.busyPersonalVideoFileField = value;
            }
        }

        /// <remarks/>
        public VoiceMessagingNoAnswerGreetingSelection noAnswerAnnouncementSelection
        {
            get
            {
                return this.noAnswerAnnouncementSelectionField;
            }
            set
            {
                this.noAnswerAnnouncementSelectionField = value;
            }
        }

        /// <remarks/>
        public AnnouncementFileLevelKey noAnswerPersonalAudioFile
        {
            get
            {
                return this.noAnswerPersonalAudioFileField;
            }
            set
            {
                this.noAnswerPersonalAudioFileField = value;
            }
        }

        /// <remarks/>
        public AnnouncementFileLevelKey noAnswerPersonalVideoFile
        {
            get
            {
                return this.noAnswerPersonalVideoFileField;
            }
            set
            {
                this.noAnswerPersonalVideoFileField = value;
            }
        }

        /// <remarks/>
        public VoiceMessagingAlternateNoAnswerGreetingRead20 noAnswerAlternateGreeting01
        {
            get
            {
                return this.noAnswerAlternateGreeting01Field;
            }
            set
            {
                this.noAnswerAlternateGreeting01Field = value;
            }
        }

        /// <remarks/>
        public VoiceMessagingAlternateNoAnswerGreetingRead20 noAnswerAlternateGreeting02
        {
            get
            {
                return this.noAnswerAlternateGreeting02Field;
            }
            set
            {
                this.noAnswerAlternateGreeting02Field = value;
            }
        }

        /// <remarks/>
        public VoiceMessagingAlternateNoAnswerGreetingRead20 noAnswerAlternateGreeting03
        {
            get
            {
                return this.noAnswerAlternateGreeting03Field;
            }
            set
            {
                this.noAnswerAlternateGreeting03Field = value;
            }
        }

        /// <remarks/>
        public bool extendedAwayEnabled
        {
            get
            {
                return this.extendedAwayEnabledField;
            }
            set
            {
                this.extendedAwayEnabledField = value;
            }
        }

        /// <remarks/>
        public bool extendedAwayDisableMessageDeposit
        {
            get
            {
                return this.extendedAwayDisableMessageDepositField;
            }
            set
            {
                this.extendedAwayDisableMessageDepositField = value;
            }
        }

        /// <remarks/>
        public AnnouncementFileLevelKey extendedAwayAudioFile
        {
            get
            {
                return this.extendedAwayAudioFileField;
            }
            set
            {
                this.extendedAwayAudioFileField = value;
            }
        }

        /// <remarks/>
        public AnnouncementFileLevelKey extendedAwayVideoFile
        {
            get
            {
                return this.extendedAwayVideoFileField;
            }
            set
            {
                this.extendedAwayVideoFileField = value;
            }
        }

        /// <remarks/>
        public int noAnswerNumberOfRings
        {
            get
            {
                return this.noAnswerNumberOfRingsField;
            }
            set
            {
                this.noAnswerNumberOfRingsField = value;
            }
        }

        /// <remarks/>
        public bool disableMessageDeposit
        {
            get
            {
                return this.disableMessageDepositField;
            }
            set
            {
                this.disableMessageDepositField = value;
            }
        }

        /// <remarks/>
        public VoiceMessagingDisableMessageDepositSelection disableMessageDepositAction
        {
            get
            {
                return this.disableMessageDepositActionField;
            }
            set
            {
                this.disableMessageDepositActionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string greetingOnlyForwardDestination
        {
            get
            {
                return this.greetingOnlyForwardDestinationField;
            }
            set
            {
                this.greetingOnlyForwardDestinationField = value;
            }
        }
    }
}
