namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoiceMessagingUserModifyGreetingRequest20 : OCIRequest {
        
        private string userIdField;

        private AnnouncementSelection busyAnnouncementSelectionField;

        private bool busyAnnouncementSelectionFieldSpecified;

        private AnnouncementFileLevelKey busyPersonalAudioFileField;
        
        private AnnouncementFileLevelKey busyPersonalVideoFileField;

        private VoiceMessagingNoAnswerGreetingSelection noAnswerAnnouncementSelectionField;

        private bool noAnswerAnnouncementSelectionFieldSpecified;

        private AnnouncementFileLevelKey noAnswerPersonalAudioFileField;
        
        private AnnouncementFileLevelKey noAnswerPersonalVideoFileField;
        
        private VoiceMessagingAlternateNoAnswerGreetingModify20 noAnswerAlternateGreeting01Field;
        
        private VoiceMessagingAlternateNoAnswerGreetingModify20 noAnswerAlternateGreeting02Field;
        
        private VoiceMessagingAlternateNoAnswerGreetingModify20 noAnswerAlternateGreeting03Field;

        private bool extendedAwayEnabledField;

        private bool extendedAwayEnabledFieldSpecified;

        private bool extendedAwayDisableMessageDepositField;

        private bool extendedAwayDisableMessageDepositFieldSpecified;

        private AnnouncementFileLevelKey extendedAwayAudioFileField;
        
        private AnnouncementFileLevelKey extendedAwayVideoFileField;

        private int noAnswerNumberOfRingsField;

        private bool noAnswerNumberOfRingsFieldSpecified;

        private bool disableMessageDepositField;

        private bool disableMessageDepositFieldSpecified;

        private VoiceMessagingDisableMessageDepositSelection disableMessageDepositActionField;

        private bool disableMessageDepositActionFieldSpecified;
        
        private string greetingOnlyForwardDestinationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public AnnouncementSelection busyAnnouncementSelection {
            get {
                return this.busyAnnouncementSelectionField;
            }
            set {
                this.busyAnnouncementSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool busyAnnouncementSelectionSpecified {
            get {
                return this.busyAnnouncementSelectionFieldSpecified;
            }
            set {
                this.busyAnnouncementSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey busyPersonalAudioFile {
            get {
                return this.busyPersonalAudioFileField;
            }
            set {
                this.busyPersonalAudioFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey busyPersonalVideoFile {
            get {
                return this.busyPersonalVideoFileField;
            }
            set {
                this.busyPersonalVideoFileField = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingNoAnswerGreetingSelection noAnswerAnnouncementSelection {
            get {
                return this.noAnswerAnnouncementSelectionField;
            }
            set {
                this.noAnswerAnnouncementSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerAnnouncementSelectionSpecified {
            get {
                return this.noAnswerAnnouncementSelectionFieldSpecified;
            }
            set {
                this.noAnswerAnnouncementSelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey noAnswerPersonalAudioFile {
            get {
                return this.noAnswerPersonalAudioFileField;
            }
            set {
                this.noAnswerPersonalAudioFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey noAnswerPersonalVideoFile {
            get {
                return this.noAnswerPersonalVideoFileField;
            }
            set {
                this.noAnswerPersonalVideoFileField = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingAlternateNoAnswerGreetingModify20 noAnswerAlternateGreeting01 {
            get {
                return this.noAnswerAlternateGreeting01Field;
            }
            set {
                this.noAnswerAlternateGreeting01Field = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingAlternateNoAnswerGreetingModify20 noAnswerAlternateGreeting02 {
            get {
                return this.noAnswerAlternateGreeting02Field;
            }
            set {
                this.noAnswerAlternateGreeting02Field = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingAlternateNoAnswerGreetingModify20 noAnswerAlternateGreeting03 {
            get {
                return this.noAnswerAlternateGreeting03Field;
            }
            set {
                this.noAnswerAlternateGreeting03Field = value;
            }
        }

        /// <remarks/>
        public bool extendedAwayEnabled {
            get {
                return this.extendedAwayEnabledField;
            }
            set {
                this.extendedAwayEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extendedAwayEnabledSpecified {
            get {
                return this.extendedAwayEnabledFieldSpecified;
            }
            set {
                this.extendedAwayEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool extendedAwayDisableMessageDeposit {
            get {
                return this.extendedAwayDisableMessageDepositField;
            }
            set {
                this.extendedAwayDisableMessageDepositField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extendedAwayDisableMessageDepositSpecified {
            get {
                return this.extendedAwayDisableMessageDepositFieldSpecified;
            }
            set {
                this.extendedAwayDisableMessageDepositFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey extendedAwayAudioFile {
            get {
                return this.extendedAwayAudioFileField;
            }
            set {
                this.extendedAwayAudioFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey extendedAwayVideoFile {
            get {
                return this.extendedAwayVideoFileField;
            }
            set {
                this.extendedAwayVideoFileField = value;
            }
        }
        
        /// <remarks/>
        public int noAnswerNumberOfRings {
            get {
                return this.noAnswerNumberOfRingsField;
            }
            set {
                this.noAnswerNumberOfRingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerNumberOfRingsSpecified {
            get {
                return this.noAnswerNumberOfRingsFieldSpecified;
            }
            set {
                this.noAnswerNumberOfRingsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool disableMessageDeposit {
            get {
                return this.disableMessageDepositField;
            }
            set {
                this.disableMessageDepositField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableMessageDepositSpecified {
            get {
                return this.disableMessageDepositFieldSpecified;
            }
            set {
                this.disableMessageDepositFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingDisableMessageDepositSelection disableMessageDepositAction {
            get {
                return this.disableMessageDepositActionField;
            }
            set {
                this.disableMessageDepositActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableMessageDepositActionSpecified {
            get {
                return this.disableMessageDepositActionFieldSpecified;
            }
            set {
                this.disableMessageDepositActionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
