namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14PersonalizedNameMenuKeys {
        
        private string recordNewPersonalizedNameField;
        
        private string listenToCurrentPersonalizedNameField;
        
        private string deletePersonalizedNameField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordNewPersonalizedName {
            get {
                return this.recordNewPersonalizedNameField;
            }
            set {
                this.recordNewPersonalizedNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentPersonalizedName {
            get {
                return this.listenToCurrentPersonalizedNameField;
            }
            set {
                this.listenToCurrentPersonalizedNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deletePersonalizedName {
            get {
                return this.deletePersonalizedNameField;
            }
            set {
                this.deletePersonalizedNameField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14CallForwardingOptionsMenuKeys {
        
        private string activateCallForwardingField;
        
        private string deactivateCallForwardingField;
        
        private string changeCallForwardingDestinationField;
        
        private string listenToCallForwardingStatusField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateCallForwarding {
            get {
                return this.activateCallForwardingField;
            }
            set {
                this.activateCallForwardingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deactivateCallForwarding {
            get {
                return this.deactivateCallForwardingField;
            }
            set {
                this.deactivateCallForwardingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeCallForwardingDestination {
            get {
                return this.changeCallForwardingDestinationField;
            }
            set {
                this.changeCallForwardingDestinationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCallForwardingStatus {
            get {
                return this.listenToCallForwardingStatusField;
            }
            set {
                this.listenToCallForwardingStatusField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14HotelingMenuKeys {
        
        private string checkHostStatusField;
        
        private string associateWithHostField;
        
        private string disassociateFromHostField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string checkHostStatus {
            get {
                return this.checkHostStatusField;
            }
            set {
                this.checkHostStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string associateWithHost {
            get {
                return this.associateWithHostField;
            }
            set {
                this.associateWithHostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string disassociateFromHost {
            get {
                return this.disassociateFromHostField;
            }
            set {
                this.disassociateFromHostField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14PlayMessagesMenuKeys {
        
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14PlayMessageMenuKeys {
        
        private string skipBackwardField;
        
        private string pauseOrResumeField;
        
        private string skipForwardField;
        
        private string jumpToBeginField;
        
        private string jumpToEndField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string skipBackward {
            get {
                return this.skipBackwardField;
            }
            set {
                this.skipBackwardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string pauseOrResume {
            get {
                return this.pauseOrResumeField;
            }
            set {
                this.pauseOrResumeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string skipForward {
            get {
                return this.skipForwardField;
            }
            set {
                this.skipForwardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string jumpToBegin {
            get {
                return this.jumpToBeginField;
            }
            set {
                this.jumpToBeginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string jumpToEnd {
            get {
                return this.jumpToEndField;
            }
            set {
                this.jumpToEndField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14AdditionalMessageOptionsMenuKeys {
        
        private string saveMessageField;
        
        private string deleteMessageField;
        
        private string playEnvelopeField;
        
        private string callbackCallerField;
        
        private string composeMessageField;
        
        private string replyMessageField;
        
        private string forwardMessageField;
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ForwardOrComposeMessageMenuKeys {
        
        private string sendToPersonField;
        
        private string sendToAllGroupMembersField;
        
        private string sendToDistributionListField;
        
        private string changeCurrentIntroductionOrMessageField;
        
        private string listenToCurrentIntroductionOrMessageField;
        
        private string setOrClearUrgentIndicatorField;
        
        private string setOrClearConfidentialIndicatorField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendToPerson {
            get {
                return this.sendToPersonField;
            }
            set {
                this.sendToPersonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendToAllGroupMembers {
            get {
                return this.sendToAllGroupMembersField;
            }
            set {
                this.sendToAllGroupMembersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendToDistributionList {
            get {
                return this.sendToDistributionListField;
            }
            set {
                this.sendToDistributionListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeCurrentIntroductionOrMessage {
            get {
                return this.changeCurrentIntroductionOrMessageField;
            }
            set {
                this.changeCurrentIntroductionOrMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentIntroductionOrMessage {
            get {
                return this.listenToCurrentIntroductionOrMessageField;
            }
            set {
                this.listenToCurrentIntroductionOrMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string setOrClearUrgentIndicator {
            get {
                return this.setOrClearUrgentIndicatorField;
            }
            set {
                this.setOrClearUrgentIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string setOrClearConfidentialIndicator {
            get {
                return this.setOrClearConfidentialIndicatorField;
            }
            set {
                this.setOrClearConfidentialIndicatorField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ReplyMessageMenuKeys {
        
        private string sendReplyToCallerField;
        
        private string changeCurrentReplyField;
        
        private string listenToCurrentReplyField;
        
        private string setOrClearUrgentIndicatorField;
        
        private string setOrClearConfidentialIndicatorField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendReplyToCaller {
            get {
                return this.sendReplyToCallerField;
            }
            set {
                this.sendReplyToCallerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeCurrentReply {
            get {
                return this.changeCurrentReplyField;
            }
            set {
                this.changeCurrentReplyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentReply {
            get {
                return this.listenToCurrentReplyField;
            }
            set {
                this.listenToCurrentReplyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string setOrClearUrgentIndicator {
            get {
                return this.setOrClearUrgentIndicatorField;
            }
            set {
                this.setOrClearUrgentIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string setOrClearConfidentialIndicator {
            get {
                return this.setOrClearConfidentialIndicatorField;
            }
            set {
                this.setOrClearConfidentialIndicatorField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14SendToDistributionListMenuKeys {
        
        private string sendMessageToSelectedDistributionListField;
        
        private string selectDistributionListField;
        
        private string reviewSelectedDistributionListField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendMessageToSelectedDistributionList {
            get {
                return this.sendMessageToSelectedDistributionListField;
            }
            set {
                this.sendMessageToSelectedDistributionListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string selectDistributionList {
            get {
                return this.selectDistributionListField;
            }
            set {
                this.selectDistributionListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reviewSelectedDistributionList {
            get {
                return this.reviewSelectedDistributionListField;
            }
            set {
                this.reviewSelectedDistributionListField = value;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14SendToPersonMenuKeys {
        
        private string confirmSendingMessageField;
        
        private string cancelSendingMessageField;
        
        private string finishEnteringNumberWhereToSendMessageToField;
        
        private string finishForwardingOrSendingMessageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string confirmSendingMessage {
            get {
                return this.confirmSendingMessageField;
            }
            set {
                this.confirmSendingMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string cancelSendingMessage {
            get {
                return this.cancelSendingMessageField;
            }
            set {
                this.cancelSendingMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string finishEnteringNumberWhereToSendMessageTo {
            get {
                return this.finishEnteringNumberWhereToSendMessageToField;
            }
            set {
                this.finishEnteringNumberWhereToSendMessageToField = value;
            }
        }
        
        /// <remarks/>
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
