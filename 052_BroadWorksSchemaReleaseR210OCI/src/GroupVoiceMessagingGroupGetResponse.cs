using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// The group's VoiceMessagingGroup object shows the mail server settings for messages generated on behalf of 
    /// the group.  
    /// 
    /// The response is either a GroupVoiceMessagingGroupGetResponse or an ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class GroupVoiceMessagingGroupGetResponse : OCIDataResponse {
        
        private VoiceMessagingGroupMailServerChoices useMailServerSettingField;
        
        private bool warnCallerBeforeRecordingVoiceMessageField;
        
        private bool allowUsersConfiguringAdvancedSettingsField;
        
        private bool allowComposeOrForwardMessageToEntireGroupField;
        
        private string mailServerNetAddressField;
        
        private VoiceMessagingMailServerProtocol mailServerProtocolField;
        
        private bool realDeleteForImapField;
        
        private int maxMailboxLengthMinutesField;
        
        private bool doesMessageAgeField;

        private int holdPeriodDaysField;

        public VoiceMessagingGroupMailServerChoices useMailServerSetting {
            get {
                return this.useMailServerSettingField;
            }
            set {
                this.useMailServerSettingField = value;
            }
        }

        public bool warnCallerBeforeRecordingVoiceMessage {
            get {
                return this.warnCallerBeforeRecordingVoiceMessageField;
            }
            set {
                this.warnCallerBeforeRecordingVoiceMessageField = value;
            }
        }

        public bool allowUsersConfiguringAdvancedSettings {
            get {
                return this.allowUsersConfiguringAdvancedSettingsField;
            }
            set {
                this.allowUsersConfiguringAdvancedSettingsField = value;
            }
        }

        public bool allowComposeOrForwardMessageToEntireGroup {
            get {
                return this.allowComposeOrForwardMessageToEntireGroupField;
            }
            set {
                this.allowComposeOrForwardMessageToEntireGroupField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string mailServerNetAddress {
            get {
                return this.mailServerNetAddressField;
            }
            set {
                this.mailServerNetAddressField = value;
            }
        }

        public VoiceMessagingMailServerProtocol mailServerProtocol {
            get {
                return this.mailServerProtocolField;
            }
            set {
                this.mailServerProtocolField = value;
            }
        }

        public bool realDeleteForImap {
            get {
                return this.realDeleteForImapField;
            }
            set {
                this.realDeleteForImapField = value;
            }
        }

        public int maxMailboxLengthMinutes {
            get {
                return this.maxMailboxLengthMinutesField;
            }
            set {
                this.maxMailboxLengthMinutesField = value;
            }
        }

        public bool doesMessageAge {
            get {
                return this.doesMessageAgeField;
            }
            set {
                this.doesMessageAgeField = value;
            }
        }

        public int holdPeriodDays {
            get {
                return this.holdPeriodDaysField;
            }
            set {
                this.holdPeriodDaysField = value;
            }
        }
    }
}
