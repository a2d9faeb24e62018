namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18PlayMessagesMenuKeys {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string saveMessage {
            get {
                return this.saveMessageField;
            }
            set {
                this.saveMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deleteMessage {
            get {
                return this.deleteMessageField;
            }
            set {
                this.deleteMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string playMessage {
            get {
                return this.playMessageField;
            }
            set {
                this.playMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string previousMessage {
            get {
                return this.previousMessageField;
            }
            set {
                this.previousMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string playEnvelope {
            get {
                return this.playEnvelopeField;
            }
            set {
                this.playEnvelopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string nextMessage {
            get {
                return this.nextMessageField;
            }
            set {
                this.nextMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callbackCaller {
            get {
                return this.callbackCallerField;
            }
            set {
                this.callbackCallerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string composeMessage {
            get {
                return this.composeMessageField;
            }
            set {
                this.composeMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string replyMessage {
            get {
                return this.replyMessageField;
            }
            set {
                this.replyMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardMessage {
            get {
                return this.forwardMessageField;
            }
            set {
                this.forwardMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string additionalMessageOptions {
            get {
                return this.additionalMessageOptionsField;
            }
            set {
                this.additionalMessageOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalizedName {
            get {
                return this.personalizedNameField;
            }
            set {
                this.personalizedNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string passcode {
            get {
                return this.passcodeField;
            }
            set {
                this.passcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }
        
        /// <remarks/>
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
