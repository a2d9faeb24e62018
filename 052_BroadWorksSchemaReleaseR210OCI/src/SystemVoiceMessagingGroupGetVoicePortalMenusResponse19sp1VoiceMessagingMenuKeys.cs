namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Schema;
    
    
    /// <summary>
    ///This class stores the key map for the Voice Messaging menu.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1VoiceMessagingMenuKeys {

        private string playMessagesField;

        private string changeBusyGreetingField;

        private string changeNoAnswerGreetingField;

        private string changeExtendedAwayGreetingField;

        private string composeMessageField;

        private string deleteAllMessagesField;

        private string passcodeField;

        private string personalizedNameField;

        private string messageDepositField;

        private string returnToPreviousMenuField;

        private string repeatMenuField;
        
        /// <summary>
        ///The key for the Play Messages submenu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string playMessages {
            get {
                return this.playMessagesField;
            }
            set {
                this.playMessagesField = value;
            }
        }
        
        /// <summary>
        ///The key for the Change Busy Greeting submenu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeBusyGreeting {
            get {
                return this.changeBusyGreetingField;
            }
            set {
                this.changeBusyGreetingField = value;
            }
        }
        
        /// <summary>
        ///The key for the Change No Answer Greeting submenu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeNoAnswerGreeting {
            get {
                return this.changeNoAnswerGreetingField;
            }
            set {
                this.changeNoAnswerGreetingField = value;
            }
        }
        
        /// <summary>
        ///The key for the Change Extended Away Greeting submenu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeExtendedAwayGreeting {
            get {
                return this.changeExtendedAwayGreetingField;
            }
            set {
                this.changeExtendedAwayGreetingField = value;
            }
        }
        
        /// <summary>
        ///The key for the Compose a Message submenu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string composeMessage {
            get {
                return this.composeMessageField;
            }
            set {
                this.composeMessageField = value;
            }
        }
        
        /// <summary>
        ///The key for the Delete All Messages submenu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deleteAllMessages {
            get {
                return this.deleteAllMessagesField;
            }
            set {
                this.deleteAllMessagesField = value;
            }
        }
        
        /// <summary>
        ///The key for the Passcode submenu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string passcode {
            get {
                return this.passcodeField;
            }
            set {
                this.passcodeField = value;
            }
        }
        
        /// <summary>
        ///The key for the Personalized Name submenu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalizedName {
            get {
                return this.personalizedNameField;
            }
            set {
                this.personalizedNameField = value;
            }
        }
        
        /// <summary>
        ///The key for the Message Delivery Options submenu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string messageDeposit {
            get {
                return this.messageDepositField;
            }
            set {
                this.messageDepositField = value;
            }
        }
        
        /// <summary>
        ///The key for the Return to the Previous menu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }
        
        /// <summary>
        ///The key for the Repeat Menu.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string repeatMenu {
            get {
                return this.repeatMenuField;
            }
            set {
                this.repeatMenuField = value;
            }
        }
    }
}
