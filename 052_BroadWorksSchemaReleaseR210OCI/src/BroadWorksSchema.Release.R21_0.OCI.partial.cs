namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class
    SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1VoicePortalLoginMenuKeys {
        
        private string accessUsingOtherMailboxIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string accessUsingOtherMailboxId {
            get {
                return this.accessUsingOtherMailboxIdField;
            }
            set {
                this.accessUsingOtherMailboxIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class
    SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1FaxMessagingMenuKeys {
        
        private string saveFaxMessageAndSkipToNextField;
        
        private string previousFaxMessageField;
        
        private string playEnvelopeField;
        
        private string nextFaxMessageField;
        
        private string deleteFaxMessageField;
        
        private string printFaxMessageField;
        
        private string returnToPreviousMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string saveFaxMessageAndSkipToNext {
            get {
                return this.saveFaxMessageAndSkipToNextField;
            }
            set {
                this.saveFaxMessageAndSkipToNextField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string previousFaxMessage {
            get {
                return this.previousFaxMessageField;
            }
            set {
                this.previousFaxMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string playEnvelope {
            get {
                return this.playEnvelopeField;
            }
            set {
                this.playEnvelopeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string nextFaxMessage {
            get {
                return this.nextFaxMessageField;
            }
            set {
                this.nextFaxMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deleteFaxMessage {
            get {
                return this.deleteFaxMessageField;
            }
            set {
                this.deleteFaxMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string printFaxMessage {
            get {
                return this.printFaxMessageField;
            }
            set {
                this.printFaxMessageField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class
    SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1MessageDepositMenuKeys {
        
        private string enableMessageDepositField;

        private string disableMessageDepositField;

        private string listenToMessageDepositStatusField;

        private string returnToPreviousMenuField;

        private string repeatMenuField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string enableMessageDeposit {
            get {
                return this.enableMessageDepositField;
            }
            set {
                this.enableMessageDepositField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string disableMessageDeposit {
            get {
                return this.disableMessageDepositField;
            }
            set {
                this.disableMessageDepositField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToMessageDepositStatus {
            get {
                return this.listenToMessageDepositStatusField;
            }
            set {
                this.listenToMessageDepositStatusField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class
    SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1DisableMessageDepositMenuKeys {
        
        private string disconnectAfterGreetingField;
        
        private string forwardAfterGreetingField;
        
        private string changeForwardingDestinationField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string disconnectAfterGreeting {
            get {
                return this.disconnectAfterGreetingField;
            }
            set {
                this.disconnectAfterGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardAfterGreeting {
            get {
                return this.forwardAfterGreetingField;
            }
            set {
                this.forwardAfterGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeForwardingDestination {
            get {
                return this.changeForwardingDestinationField;
            }
            set {
                this.changeForwardingDestinationField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class
    SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1GreetingOnlyForwardingDestinationMenuKeys {
        
        private string greetingOnlyForwardingDestinationField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string greetingOnlyForwardingDestination {
            get {
                return this.greetingOnlyForwardingDestinationField;
            }
            set {
                this.greetingOnlyForwardingDestinationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class
    SystemVoiceMessagingGroupGetVoicePortalMenusResponse18 : OCIDataResponse {
        
        private bool useVoicePortalCustomizationField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18VoicePortalMainMenuKeys voicePortalMainMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18VoiceMessagingMenuKeys voiceMessagingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18PlayGreetingMenuKeys playGreetingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18PersonalizedNameMenuKeys personalizedNameMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18VoicePortalCallingMenuKeys voicePortalCallingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18HotelingMenuKeys hotelingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18PasscodeMenuKeys passcodeMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18PlayMessagesMenuKeys playMessagesMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18PlayMessageMenuKeys playMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18ReplyMessageMenuKeys replyMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18SendToDistributionListMenuKeys sendToDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18SelectDistributionListMenuKeys selectDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18SendToPersonMenuKeys sendToPersonMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18VoicePortalLoginMenuKeys voicePortalLoginMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18FaxMessagingMenuKeys faxMessagingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18MessageDepositMenuKeys messageDepositMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18DisableMessageDepositMenuKeys disableMessageDepositMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18GreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeysField;
        
        public bool useVoicePortalCustomization {
            get {
                return this.useVoicePortalCustomizationField;
            }
            set {
                this.useVoicePortalCustomizationField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18VoicePortalMainMenuKeys voicePortalMainMenuKeys {
            get {
                return this.voicePortalMainMenuKeysField;
            }
            set {
                this.voicePortalMainMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18VoiceMessagingMenuKeys voiceMessagingMenuKeys {
            get {
                return this.voiceMessagingMenuKeysField;
            }
            set {
                this.voiceMessagingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18PlayGreetingMenuKeys playGreetingMenuKeys {
            get {
                return this.playGreetingMenuKeysField;
            }
            set {
                this.playGreetingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeys {
            get {
                return this.changeBusyOrNoAnswerGreetingMenuKeysField;
            }
            set {
                this.changeBusyOrNoAnswerGreetingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeys {
            get {
                return this.recordNewGreetingOrPersonalizedNameMenuKeysField;
            }
            set {
                this.recordNewGreetingOrPersonalizedNameMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeys {
            get {
                return this.deleteAllMessagesMenuKeysField;
            }
            set {
                this.deleteAllMessagesMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeys {
            get {
                return this.commPilotExpressProfileMenuKeysField;
            }
            set {
                this.commPilotExpressProfileMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18PersonalizedNameMenuKeys personalizedNameMenuKeys {
            get {
                return this.personalizedNameMenuKeysField;
            }
            set {
                this.personalizedNameMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeys {
            get {
                return this.callForwardingOptionsMenuKeysField;
            }
            set {
                this.callForwardingOptionsMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeys {
            get {
                return this.changeCallForwardingDestinationMenuKeysField;
            }
            set {
                this.changeCallForwardingDestinationMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18VoicePortalCallingMenuKeys voicePortalCallingMenuKeys {
            get {
                return this.voicePortalCallingMenuKeysField;
            }
            set {
                this.voicePortalCallingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18HotelingMenuKeys hotelingMenuKeys {
            get {
                return this.hotelingMenuKeysField;
            }
            set {
                this.hotelingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18PasscodeMenuKeys passcodeMenuKeys {
            get {
                return this.passcodeMenuKeysField;
            }
            set {
                this.passcodeMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18PlayMessagesMenuKeys playMessagesMenuKeys {
            get {
                return this.playMessagesMenuKeysField;
            }
            set {
                this.playMessagesMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18PlayMessageMenuKeys playMessageMenuKeys {
            get {
                return this.playMessageMenuKeysField;
            }
            set {
                this.playMessageMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeys {
            get {
                return this.additionalMessageOptionsMenuKeysField;
            }
            set {
                this.additionalMessageOptionsMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeys {
            get {
                return this.forwardOrComposeMessageMenuKeysField;
            }
            set {
                this.forwardOrComposeMessageMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18ReplyMessageMenuKeys replyMessageMenuKeys {
            get {
                return this.replyMessageMenuKeysField;
            }
            set {
                this.replyMessageMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18SendToDistributionListMenuKeys sendToDistributionListMenuKeys {
            get {
                return this.sendToDistributionListMenuKeysField;
            }
            set {
                this.sendToDistributionListMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18SelectDistributionListMenuKeys selectDistributionListMenuKeys {
            get {
                return this.selectDistributionListMenuKeysField;
            }
            set {
                this.selectDistributionListMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeys {
            get {
                return this.reviewSelectedDistributionListMenuKeysField;
            }
            set {
                this.reviewSelectedDistributionListMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeys {
            get {
                return this.sendMessageToSelectedDistributionListMenuKeysField;
            }
            set {
                this.sendMessageToSelectedDistributionListMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeys {
            get {
                return this.sendToAllGroupMembersMenuKeysField;
            }
            set {
                this.sendToAllGroupMembersMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18SendToPersonMenuKeys sendToPersonMenuKeys {
            get {
                return this.sendToPersonMenuKeysField;
            }
            set {
                this.sendToPersonMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeys {
            get {
                return this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField;
            }
            set {
                this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18VoicePortalLoginMenuKeys voicePortalLoginMenuKeys {
            get {
                return this.voicePortalLoginMenuKeysField;
            }
            set {
                this.voicePortalLoginMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18FaxMessagingMenuKeys faxMessagingMenuKeys {
            get {
                return this.faxMessagingMenuKeysField;
            }
            set {
                this.faxMessagingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18MessageDepositMenuKeys messageDepositMenuKeys {
            get {
                return this.messageDepositMenuKeysField;
            }
            set {
                this.messageDepositMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18DisableMessageDepositMenuKeys disableMessageDepositMenuKeys {
            get {
                return this.disableMessageDepositMenuKeysField;
            }
            set {
                this.disableMessageDepositMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18GreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeys {
            get {
                return this.greetingOnlyForwardingDestinationMenuKeysField;
            }
            set {
                this.greetingOnlyForwardingDestinationMenuKeysField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class
    SystemVoiceMessagingGroupGetVoicePortalMenusResponse18VoicePortalMainMenuKeys {
        
        private string voiceMessagingField;
        
        private string commPilotExpressProfileField;
        
        private string personalizedNameField;
        
        private string callForwardingOptionsField;
        
        private string voicePortalCallingField;
        
        private string hotelingField;
        
        private string passcodeField;
        
        private string exitVoicePortalField;
        
        private string repeatMenuField;
        private string externalRoutingField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string voiceMessaging {
            get {
                return this.voiceMessagingField;
            }
            set {
                this.voiceMessagingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string commPilotExpressProfile {
            get {
                return this.commPilotExpressProfileField;
            }
            set {
                this.commPilotExpressProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalizedName {
            get {
                return this.personalizedNameField;
            }
            set {
                this.personalizedNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callForwardingOptions {
            get {
                return this.callForwardingOptionsField;
            }
            set {
                this.callForwardingOptionsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string voicePortalCalling {
            get {
                return this.voicePortalCallingField;
            }
            set {
                this.voicePortalCallingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hoteling {
            get {
                return this.hotelingField;
            }
            set {
                this.hotelingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string passcode {
            get {
                return this.passcodeField;
            }
            set {
                this.passcodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string exitVoicePortal {
            get {
                return this.exitVoicePortalField;
            }
            set {
                this.exitVoicePortalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string repeatMenu {
            get {
                return this.repeatMenuField;
            }
            set {
                this.repeatMenuField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string externalRouting {
            get {
                return this.externalRoutingField;
            }
            set {
                this.externalRoutingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class
    SystemVoiceMessagingGroupGetVoicePortalMenusResponse18VoiceMessagingMenuKeys {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string playMessages {
            get {
                return this.playMessagesField;
            }
            set {
                this.playMessagesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeBusyGreeting {
            get {
                return this.changeBusyGreetingField;
            }
            set {
                this.changeBusyGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeNoAnswerGreeting {
            get {
                return this.changeNoAnswerGreetingField;
            }
            set {
                this.changeNoAnswerGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string composeMessage {
            get {
                return this.composeMessageField;
            }
            set {
                this.composeMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deleteAllMessages {
            get {
                return this.deleteAllMessagesField;
            }
            set {
                this.deleteAllMessagesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string passcode {
            get {
                return this.passcodeField;
            }
            set {
                this.passcodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalizedName {
            get {
                return this.personalizedNameField;
            }
            set {
                this.personalizedNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string messageDeposit {
            get {
                return this.messageDepositField;
            }
            set {
                this.messageDepositField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class
    SystemVoiceMessagingGroupGetVoicePortalMenusResponse18PlayGreetingMenuKeys {
        
        private string skipBackwardField;
        
        private string pauseOrResumeField;
        
        private string skipForwardField;
        
        private string jumpToBeginField;
        
        private string jumpToEndField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string skipBackward {
            get {
                return this.skipBackwardField;
            }
            set {
                this.skipBackwardField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string pauseOrResume {
            get {
                return this.pauseOrResumeField;
            }
            set {
                this.pauseOrResumeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string skipForward {
            get {
                return this.skipForwardField;
            }
            set {
                this.skipForwardField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string jumpToBegin {
            get {
                return this.jumpToBeginField;
            }
            set {
                this.jumpToBeginField = value;
            }
        }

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class
    SystemVoiceMessagingGroupGetVoicePortalMenusResponse18ChangeBusyOrNoAnswerGreetingMenuKeys {
        
        private string recordNewGreetingField;
        
        private string listenToCurrentGreetingField;
        
        private string revertToSystemDefaultGreetingField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordNewGreeting {
            get {
                return this.recordNewGreetingField;
            }
            set {
                this.recordNewGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentGreeting {
            get {
                return this.listenToCurrentGreetingField;
            }
            set {
                this.listenToCurrentGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string revertToSystemDefaultGreeting {
            get {
                return this.revertToSystemDefaultGreetingField;
            }
            set {
                this.revertToSystemDefaultGreetingField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class
    SystemVoiceMessagingGroupGetVoicePortalMenusResponse18RecordNewGreetingOrPersonalizedNameMenuKeys {
        
        private string endRecordingField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string endRecording {
            get {
                return this.endRecordingField;
            }
            set {
                this.endRecordingField = value;
            }
        }
    }
}
