#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupModifyVoicePortalMenusRequestPlayMessagesMenuKeys {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string saveMessage {
            get {
                return this.saveMessageField;
            }
            set {
                this.saveMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string deleteMessage {
            get {
                return this.deleteMessageField;
            }
            set {
                this.deleteMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string playMessage {
            get {
                return this.playMessageField;
            }
            set {
                this.playMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string previousMessage {
            get {
                return this.previousMessageField;
            }
            set {
                this.previousMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string playEnvelope {
            get {
                return this.playEnvelopeField;
            }
            set {
                this.playEnvelopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string nextMessage {
            get {
                return this.nextMessageField;
            }
            set {
                this.nextMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string callbackCaller {
            get {
                return this.callbackCallerField;
            }
            set {
                this.callbackCallerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string composeMessage {
            get {
                return this.composeMessageField;
            }
            set {
                this.composeMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string replyMessage {
            get {
                return this.replyMessageField;
            }
            set {
                this.replyMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string forwardMessage {
            get {
                return this.forwardMessageField;
            }
            set {
                this.forwardMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string additionalMessageOptions {
            get {
                return this.additionalMessageOptionsField;
            }
            set {
                this.additionalMessageOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string personalizedName {
            get {
                return this.personalizedNameField;
            }
            set {
                this.personalizedNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string passcode {
            get {
                return this.passcodeField;
            }
            set {
                this.passcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string returnToPreviousMenu {
            get {
                return this.returnToPreviousMenuField;
            }
            set {
                this.returnToPreviousMenuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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

#pragma warning restore 1591
