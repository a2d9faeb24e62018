using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoiceMessagingUserGetGreetingResponse18 : OCIDataResponse {

        private AnnouncementSelection busyAnnouncementSelectionField;

        private string busyPersonalAudioFileField;

        private MediaFileType busyPersonalAudioMediaTypeField;

        private bool busyPersonalAudioMediaTypeFieldSpecified;

        private string busyPersonalVideoFileField;

        private MediaFileType busyPersonalVideoMediaTypeField;

        private bool busyPersonalVideoMediaTypeFieldSpecified;

        private VoiceMessagingNoAnswerGreetingSelection noAnswerAnnouncementSelectionField;

        private string noAnswerPersonalAudioFileField;

        private MediaFileType noAnswerPersonalAudioMediaTypeField;

        private bool noAnswerPersonalAudioMediaTypeFieldSpecified;

        private string noAnswerPersonalVideoFileField;

        private MediaFileType noAnswerPersonalVideoMediaTypeField;

        private bool noAnswerPersonalVideoMediaTypeFieldSpecified;

        private VoiceMessagingAlternateNoAnswerGreetingRead16 noAnswerAlternateGreeting01Field;

        private VoiceMessagingAlternateNoAnswerGreetingRead16 noAnswerAlternateGreeting02Field;

        private VoiceMessagingAlternateNoAnswerGreetingRead16 noAnswerAlternateGreeting03Field;

        private int noAnswerNumberOfRingsField;

        private bool disableMessageDepositField;

        private VoiceMessagingDisableMessageDepositSelection disableMessageDepositActionField;

        private string greetingOnlyForwardDestinationField;

        public AnnouncementSelection busyAnnouncementSelection {
            get {
                return this.busyAnnouncementSelectionField;
            }
            set {
                this.busyAnnouncementSelectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string busyPersonalAudioFile {
            get {
                return this.busyPersonalAudioFileField;
            }
            set {
                this.busyPersonalAudioFileField = value;
            }
        }

        public MediaFileType busyPersonalAudioMediaType {
            get {
                return this.busyPersonalAudioMediaTypeField;
            }
            set {
                this.busyPersonalAudioMediaTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool busyPersonalAudioMediaTypeSpecified {
            get {
                return this.busyPersonalAudioMediaTypeFieldSpecified;
            }
            set {
                this.busyPersonalAudioMediaTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string busyPersonalVideoFile {
            get {
                return this.busyPersonalVideoFileField;
            }
            set {
                this.busyPersonalVideoFileField = value;
            }
        }

        public MediaFileType busyPersonalVideoMediaType {
            get {
                return this.busyPersonalVideoMediaTypeField;
            }
            set {
                this.busyPersonalVideoMediaTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool busyPersonalVideoMediaTypeSpecified {
            get {
                return this.busyPersonalVideoMediaTypeFieldSpecified;
            }
            set {
                this.busyPersonalVideoMediaTypeFieldSpecified = value;
            }
        }

        public VoiceMessagingNoAnswerGreetingSelection noAnswerAnnouncementSelection {
            get {
                return this.noAnswerAnnouncementSelectionField;
            }
            set {
                this.noAnswerAnnouncementSelectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string noAnswerPersonalAudioFile {
            get {
                return this.noAnswerPersonalAudioFileField;
            }
            set {
                this.noAnswerPersonalAudioFileField = value;
            }
        }

        public MediaFileType noAnswerPersonalAudioMediaType {
            get {
                return this.noAnswerPersonalAudioMediaTypeField;
            }
            set {
                this.noAnswerPersonalAudioMediaTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerPersonalAudioMediaTypeSpecified {
            get {
                return this.noAnswerPersonalAudioMediaTypeFieldSpecified;
            }
            set {
                this.noAnswerPersonalAudioMediaTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string noAnswerPersonalVideoFile {
            get {
                return this.noAnswerPersonalVideoFileField;
            }
            set {
                this.noAnswerPersonalVideoFileField = value;
            }
        }

        public MediaFileType noAnswerPersonalVideoMediaType {
            get {
                return this.noAnswerPersonalVideoMediaTypeField;
            }
            set {
                this.noAnswerPersonalVideoMediaTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerPersonalVideoMediaTypeSpecified {
            get {
                return this.noAnswerPersonalVideoMediaTypeFieldSpecified;
            }
            set {
                this.noAnswerPersonalVideoMediaTypeFieldSpecified = value;
            }
        }

        public VoiceMessagingAlternateNoAnswerGreetingRead16 noAnswerAlternateGreeting01 {
            get {
                return this.noAnswerAlternateGreeting01Field;
            }
            set {
                this.noAnswerAlternateGreeting01Field = value;
            }
        }

        public VoiceMessagingAlternateNoAnswerGreetingRead16 noAnswerAlternateGreeting02 {
            get {
                return this.noAnswerAlternateGreeting02Field;
            }
            set {
                this.noAnswerAlternateGreeting02Field = value;
            }
        }

        public VoiceMessagingAlternateNoAnswerGreetingRead16 noAnswerAlternateGreeting03 {
            get {
                return this.noAnswerAlternateGreeting03Field;
            }
            set {
                this.noAnswerAlternateGreeting03Field = value;
            }
        }

        public int noAnswerNumberOfRings {
            get {
                return this.noAnswerNumberOfRingsField;
            }
            set {
                this.noAnswerNumberOfRingsField = value;
            }
        }

        public bool disableMessageDeposit {
            get {
                return this.disableMessageDepositField;
            }
            set {
                this.disableMessageDepositField = value;
            }
        }

        public VoiceMessagingDisableMessageDepositSelection disableMessageDepositAction {
            get {
                return this.disableMessageDepositActionField;
            }
            set {
                this.disableMessageDepositActionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string greetingOnlyForwardDestination {
            get {
                return this.greetingOnlyForwardDestinationField;
            }
            set {
                this.greetingOnlyForwardDestinationField = value;
            }
        }
    }
}
