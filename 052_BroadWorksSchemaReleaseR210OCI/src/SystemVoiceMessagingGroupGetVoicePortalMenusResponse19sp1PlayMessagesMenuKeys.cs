namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Schema;
    
    
    /// <summary>
    ///This class stores the key map for the Play Messages menu.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1PlayMessagesMenuKeys {
        
        private string saveMessageField;
        
        private string deleteMessageField;
        
        private string playMessageField;
        
        private string previousMessageField;
        
        private string playEnvelopeField;
        
        private string nextMessageField;
        
        private string callbackCallerField;
        
        private string composeMessageField;
        
        private string replyMessageField;
        
        private string forwardMessageField;
        
        private string additionalMessageOptionsField;
        
        private string personalizedNameField;
        
        private string passcodeField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <summary>
        ///The key to Save the Current Message.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string saveMessage {
            get {
                return this.saveMessageField;
            }
            set {
                this.saveMessageField = value;
            }
        }
        
        /// <summary>
        ///The key to Delete the Current Message.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deleteMessage {
            get {
                return this.deleteMessageField;
            }
            set {
                this.deleteMessageField = value;
            }
        }
        
        /// <summary>
        ///The key to Play the Current Message. This option is only available
        ///when in Message Summary.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string playMessage {
            get {
                return this.playMessageField;
            }
            set {
                this.playMessageField = value;
            }
        }
        
        /// <summary>
        ///The key toPlay the Previous Message.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string previousMessage {
            get {
                return this.previousMessageField;
            }
            set {
                this.previousMessageField = value;
            }
        }
        
        /// <summary>
        ///The key to Play the Message Envelope.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string playEnvelope {
            get {
                return this.playEnvelopeField;
            }
            set {
                this.playEnvelopeField = value;
            }
        }
        
        /// <summary>
        ///The key to Play the Next Message.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string nextMessage {
            get {
                return this.nextMessageField;
            }
            set {
                this.nextMessageField = value;
            }
        }
        
        /// <summary>
        ///The key to Callback the Caller of the Current Message.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callbackCaller {
            get {
                return this.callbackCallerField;
            }
            set {
                this.callbackCallerField = value;
            }
        }
        
        /// <summary>
        ///The key to Compose a Message.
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
        ///The key to Reply to the Current Message.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string replyMessage {
            get {
                return this.replyMessageField;
            }
            set {
                this.replyMessageField = value;
            }
        }
        
        /// <summary>
        ///The key to Forward the Current Message.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardMessage {
            get {
                return this.forwardMessageField;
            }
            set {
                this.forwardMessageField = value;
            }
        }
        
        /// <summary>
        ///The key to Access Additional Message Options for the Current Message.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string additionalMessageOptions {
            get {
                return this.additionalMessageOptionsField;
            }
            set {
                this.additionalMessageOptionsField = value;
            }
        }
        
        /// <summary>
        ///The key to access the Personalized Name submenu.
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
        ///The key to access the Passcode submenu.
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
        ///The key to Return to the Previous menu.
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
