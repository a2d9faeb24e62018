using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoiceMessagingUserGetAdvancedVoiceManagementResponse14sp3 : OCIDataResponse {

        private VoiceMessagingUserMailServerSelection mailServerSelectionField;

        private string groupMailServerEmailAddressField;

        private string groupMailServerUserIdField;

        private object itemField;

        private string personalMailServerNetAddressField;

        private VoiceMessagingMailServerProtocol personalMailServerProtocolField;

        private bool personalMailServerRealDeleteForImapField;

        private string personalMailServerEmailAddressField;

        private string personalMailServerUserIdField;

        public VoiceMessagingUserMailServerSelection mailServerSelection {
            get {
                return this.mailServerSelectionField;
            }
            set {
                this.mailServerSelectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupMailServerEmailAddress {
            get {
                return this.groupMailServerEmailAddressField;
            }
            set {
                this.groupMailServerEmailAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupMailServerUserId {
            get {
                return this.groupMailServerUserIdField;
            }
            set {
                this.groupMailServerUserIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("groupMailServerFullMailboxLimit", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("useGroupDefaultMailServerFullMailboxLimit", typeof(bool))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalMailServerNetAddress {
            get {
                return this.personalMailServerNetAddressField;
            }
            set {
                this.personalMailServerNetAddressField = value;
            }
        }

        public VoiceMessagingMailServerProtocol personalMailServerProtocol {
            get {
                return this.personalMailServerProtocolField;
            }
            set {
                this.personalMailServerProtocolField = value;
            }
        }

        public bool personalMailServerRealDeleteForImap {
            get {
                return this.personalMailServerRealDeleteForImapField;
            }
            set {
                this.personalMailServerRealDeleteForImapField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalMailServerEmailAddress {
            get {
                return this.personalMailServerEmailAddressField;
            }
            set {
                this.personalMailServerEmailAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalMailServerUserId {
            get {
                return this.personalMailServerUserIdField;
            }
            set {
                this.personalMailServerUserIdField = value;
            }
        }
    }
}
