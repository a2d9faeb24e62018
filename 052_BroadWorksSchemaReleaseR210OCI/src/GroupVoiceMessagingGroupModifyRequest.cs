namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupVoiceMessagingGroupModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private VoiceMessagingGroupMailServerChoices useMailServerSettingField;
        
        private bool useMailServerSettingFieldSpecified;
        
        private bool warnCallerBeforeRecordingVoiceMessageField;
        
        private bool warnCallerBeforeRecordingVoiceMessageFieldSpecified;
        
        private bool allowUsersConfiguringAdvancedSettingsField;
        
        private bool allowUsersConfiguringAdvancedSettingsFieldSpecified;
        
        private bool allowComposeOrForwardMessageToEntireGroupField;
        
        private bool allowComposeOrForwardMessageToEntireGroupFieldSpecified;
        
        private string mailServerNetAddressField;
        
        private VoiceMessagingMailServerProtocol mailServerProtocolField;
        
        private bool mailServerProtocolFieldSpecified;
        
        private bool realDeleteForImapField;
        
        private bool realDeleteForImapFieldSpecified;
        
        private int maxMailboxLengthMinutesField;
        
        private bool maxMailboxLengthMinutesFieldSpecified;
        
        private bool doesMessageAgeField;
        
        private bool doesMessageAgeFieldSpecified;
        
        private int holdPeriodDaysField;
        
        private bool holdPeriodDaysFieldSpecified;
        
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
        public VoiceMessagingGroupMailServerChoices useMailServerSetting {
            get {
                return this.useMailServerSettingField;
            }
            set {
                this.useMailServerSettingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMailServerSettingSpecified {
            get {
                return this.useMailServerSettingFieldSpecified;
            }
            set {
                this.useMailServerSettingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool warnCallerBeforeRecordingVoiceMessage {
            get {
                return this.warnCallerBeforeRecordingVoiceMessageField;
            }
            set {
                this.warnCallerBeforeRecordingVoiceMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool warnCallerBeforeRecordingVoiceMessageSpecified {
            get {
                return this.warnCallerBeforeRecordingVoiceMessageFieldSpecified;
            }
            set {
                this.warnCallerBeforeRecordingVoiceMessageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowUsersConfiguringAdvancedSettings {
            get {
                return this.allowUsersConfiguringAdvancedSettingsField;
            }
            set {
                this.allowUsersConfiguringAdvancedSettingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowUsersConfiguringAdvancedSettingsSpecified {
            get {
                return this.allowUsersConfiguringAdvancedSettingsFieldSpecified;
            }
            set {
                this.allowUsersConfiguringAdvancedSettingsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowComposeOrForwardMessageToEntireGroup {
            get {
                return this.allowComposeOrForwardMessageToEntireGroupField;
            }
            set {
                this.allowComposeOrForwardMessageToEntireGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowComposeOrForwardMessageToEntireGroupSpecified {
            get {
                return this.allowComposeOrForwardMessageToEntireGroupFieldSpecified;
            }
            set {
                this.allowComposeOrForwardMessageToEntireGroupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string mailServerNetAddress {
            get {
                return this.mailServerNetAddressField;
            }
            set {
                this.mailServerNetAddressField = value;
            }
        }
        
        /// <remarks/>
        public VoiceMessagingMailServerProtocol mailServerProtocol {
            get {
                return this.mailServerProtocolField;
            }
            set {
                this.mailServerProtocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mailServerProtocolSpecified {
            get {
                return this.mailServerProtocolFieldSpecified;
            }
            set {
                this.mailServerProtocolFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool realDeleteForImap {
            get {
                return this.realDeleteForImapField;
            }
            set {
                this.realDeleteForImapField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool realDeleteForImapSpecified {
            get {
                return this.realDeleteForImapFieldSpecified;
            }
            set {
                this.realDeleteForImapFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxMailboxLengthMinutes {
            get {
                return this.maxMailboxLengthMinutesField;
            }
            set {
                this.maxMailboxLengthMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxMailboxLengthMinutesSpecified {
            get {
                return this.maxMailboxLengthMinutesFieldSpecified;
            }
            set {
                this.maxMailboxLengthMinutesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool doesMessageAge {
            get {
                return this.doesMessageAgeField;
            }
            set {
                this.doesMessageAgeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesMessageAgeSpecified {
            get {
                return this.doesMessageAgeFieldSpecified;
            }
            set {
                this.doesMessageAgeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int holdPeriodDays {
            get {
                return this.holdPeriodDaysField;
            }
            set {
                this.holdPeriodDaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool holdPeriodDaysSpecified {
            get {
                return this.holdPeriodDaysFieldSpecified;
            }
            set {
                this.holdPeriodDaysFieldSpecified = value;
            }
        }
    }
}
