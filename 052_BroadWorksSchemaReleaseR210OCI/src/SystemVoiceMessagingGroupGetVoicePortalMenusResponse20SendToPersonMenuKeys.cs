namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/> 
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20SendToPersonMenuKeys {
        private string confirmSendingMessageField;
        private string cancelSendingMessageField;
        private string finishEnteringNumberWhereToSendMessageToField;
        private string finishForwardingOrSendingMessageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("confirmSendingMessage", DataType="token")]
        public string confirmSendingMessage {
            get {
                return this.confirmSendingMessageField;
            }
            set {
                this.confirmSendingMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cancelSendingMessage", DataType="token")]
        public string cancelSendingMessage {
            get {
                return this.cancelSendingMessageField;
            }
            set {
                this.cancelSendingMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("finishEnteringNumberWhereToSendMessageTo", DataType="token")]
        public string finishEnteringNumberWhereToSendMessageTo {
            get {
                return this.finishEnteringNumberWhereToSendMessageToField;
            }
            set {
                this.finishEnteringNumberWhereToSendMessageToField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("finishForwardingOrSendingMessage", DataType="token")]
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
