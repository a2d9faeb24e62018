using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
        
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19VoiceMessagingMenuKeys {
        private string playMessagesField;
        private string changeBusyGreetingField;
        private string changeNoAnswerGreetingField;
        private string composeMessageField;
        private string deleteAllMessagesField;
        private string passcodeField;
        private string personalizedNameField;
        private string messageDepositField;
        private string returnToPreviousMenuField;
        private string repeatMenuField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string playMessages
        {
            get
            {
                return this.playMessagesField;
            }
            set
            {
                this.playMessagesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string changeBusyGreeting
        {
            get
            {
                return this.changeBusyGreetingField;
            }
            set
            {
                this.changeBusyGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string changeNoAnswerGreeting
        {
            get
            {
                return this.changeNoAnswerGreetingField;
            }
            set
            {
                this.changeNoAnswerGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string composeMessage
        {
            get
            {
                return this.composeMessageField;
            }
            set
            {
                this.composeMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string deleteAllMessages
        {
            get
            {
                return this.deleteAllMessagesField;
            }
            set
            {
                this.deleteAllMessagesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string passcode
        {
            get
            {
                return this.passcodeField;
            }
            set
            {
                this.passcodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string personalizedName
        {
            get
            {
                return this.personalizedNameField;
            }
            set
            {
                this.personalizedNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string messageDeposit
        {
            get
            {
                return this.messageDepositField;
            }
            set
            {
                this.messageDepositField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string returnToPreviousMenu
        {
            get
            {
                return this.returnToPreviousMenuField;
            }
            set
            {
                this.returnToPreviousMenuField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string repeatMenu
        {
            get
            {
                return this.repeatMenuField;
            }
            set
            {
                this.repeatMenuField = value;
            }
        }
    }
}
