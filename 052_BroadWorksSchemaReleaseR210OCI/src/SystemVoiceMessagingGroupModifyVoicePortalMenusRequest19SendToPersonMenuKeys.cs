namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19SendToPersonMenuKeys {
        
        private string confirmSendingMessageField;
        
        private string cancelSendingMessageField;
        
        private string finishEnteringNumberWhereToSendMessageToField;
        
        private string finishForwardingOrSendingMessageField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string confirmSendingMessage {
            get {
                return this.confirmSendingMessageField;
            }
            set {
                this.confirmSendingMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string cancelSendingMessage {
            get {
                return this.cancelSendingMessageField;
            }
            set {
                this.cancelSendingMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string finishEnteringNumberWhereToSendMessageTo {
            get {
                return this.finishEnteringNumberWhereToSendMessageToField;
            }
            set {
                this.finishEnteringNumberWhereToSendMessageToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string finishForwardingOrSendingMessage {
            get {
                return this.finishForwardingOrSendingMessageField;
            }
            set {
                this.finishForwardingOrSendingMessageField = value;
            }
        }
    }
}
