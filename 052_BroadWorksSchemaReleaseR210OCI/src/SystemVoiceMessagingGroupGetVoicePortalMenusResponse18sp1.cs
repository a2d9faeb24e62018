#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1 : OCIDataResponse {
        
        private bool useVoicePortalCustomizationField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1VoicePortalMainMenuKeys voicePortalMainMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1VoiceMessagingMenuKeys voiceMessagingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1PlayGreetingMenuKeys playGreetingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ChangeExtendedAwayGreetingMenuKeys changeExtendedAwayGreetingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1PersonalizedNameMenuKeys personalizedNameMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1VoicePortalCallingMenuKeys voicePortalCallingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1HotelingMenuKeys hotelingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1PasscodeMenuKeys passcodeMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1PlayMessagesMenuKeys playMessagesMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1PlayMessageMenuKeys playMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ReplyMessageMenuKeys replyMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1SendToDistributionListMenuKeys sendToDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1SelectDistributionListMenuKeys selectDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1SendToPersonMenuKeys sendToPersonMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1VoicePortalLoginMenuKeys voicePortalLoginMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1FaxMessagingMenuKeys faxMessagingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1MessageDepositMenuKeys messageDepositMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1DisableMessageDepositMenuKeys disableMessageDepositMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1GreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeysField;
        
        /// <remarks/>
        public bool useVoicePortalCustomization {
            get {
                return this.useVoicePortalCustomizationField;
            }
            set {
                this.useVoicePortalCustomizationField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1VoicePortalMainMenuKeys voicePortalMainMenuKeys {
            get {
                return this.voicePortalMainMenuKeysField;
            }
            set {
                this.voicePortalMainMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1VoiceMessagingMenuKeys voiceMessagingMenuKeys {
            get {
                return this.voiceMessagingMenuKeysField;
            }
            set {
                this.voiceMessagingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1PlayGreetingMenuKeys playGreetingMenuKeys {
            get {
                return this.playGreetingMenuKeysField;
            }
            set {
                this.playGreetingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeys {
            get {
                return this.changeBusyOrNoAnswerGreetingMenuKeysField;
            }
            set {
                this.changeBusyOrNoAnswerGreetingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ChangeExtendedAwayGreetingMenuKeys changeExtendedAwayGreetingMenuKeys {
            get {
                return this.changeExtendedAwayGreetingMenuKeysField;
            }
            set {
                this.changeExtendedAwayGreetingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeys {
            get {
                return this.recordNewGreetingOrPersonalizedNameMenuKeysField;
            }
            set {
                this.recordNewGreetingOrPersonalizedNameMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeys {
            get {
                return this.deleteAllMessagesMenuKeysField;
            }
            set {
                this.deleteAllMessagesMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeys {
            get {
                return this.commPilotExpressProfileMenuKeysField;
            }
            set {
                this.commPilotExpressProfileMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1PersonalizedNameMenuKeys personalizedNameMenuKeys {
            get {
                return this.personalizedNameMenuKeysField;
            }
            set {
                this.personalizedNameMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeys {
            get {
                return this.callForwardingOptionsMenuKeysField;
            }
            set {
                this.callForwardingOptionsMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeys {
            get {
                return this.changeCallForwardingDestinationMenuKeysField;
            }
            set {
                this.changeCallForwardingDestinationMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1VoicePortalCallingMenuKeys voicePortalCallingMenuKeys {
            get {
                return this.voicePortalCallingMenuKeysField;
            }
            set {
                this.voicePortalCallingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1HotelingMenuKeys hotelingMenuKeys {
            get {
                return this.hotelingMenuKeysField;
            }
            set {
                this.hotelingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1PasscodeMenuKeys passcodeMenuKeys {
            get {
                return this.passcodeMenuKeysField;
            }
            set {
                this.passcodeMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1PlayMessagesMenuKeys playMessagesMenuKeys {
            get {
                return this.playMessagesMenuKeysField;
            }
            set {
                this.playMessagesMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1PlayMessageMenuKeys playMessageMenuKeys {
            get {
                return this.playMessageMenuKeysField;
            }
            set {
                this.playMessageMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeys {
            get {
                return this.additionalMessageOptionsMenuKeysField;
            }
            set {
                this.additionalMessageOptionsMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeys {
            get {
                return this.forwardOrComposeMessageMenuKeysField;
            }
            set {
                this.forwardOrComposeMessageMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ReplyMessageMenuKeys replyMessageMenuKeys {
            get {
                return this.replyMessageMenuKeysField;
            }
            set {
                this.replyMessageMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1SendToDistributionListMenuKeys sendToDistributionListMenuKeys {
            get {
                return this.sendToDistributionListMenuKeysField;
            }
            set {
                this.sendToDistributionListMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1SelectDistributionListMenuKeys selectDistributionListMenuKeys {
            get {
                return this.selectDistributionListMenuKeysField;
            }
            set {
                this.selectDistributionListMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeys {
            get {
                return this.reviewSelectedDistributionListMenuKeysField;
            }
            set {
                this.reviewSelectedDistributionListMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeys {
            get {
                return this.sendMessageToSelectedDistributionListMenuKeysField;
            }
            set {
                this.sendMessageToSelectedDistributionListMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeys {
            get {
                return this.sendToAllGroupMembersMenuKeysField;
            }
            set {
                this.sendToAllGroupMembersMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1SendToPersonMenuKeys sendToPersonMenuKeys {
            get {
                return this.sendToPersonMenuKeysField;
            }
            set {
                this.sendToPersonMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeys {
            get {
                return this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField;
            }
            set {
                this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1VoicePortalLoginMenuKeys voicePortalLoginMenuKeys {
            get {
                return this.voicePortalLoginMenuKeysField;
            }
            set {
                this.voicePortalLoginMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1FaxMessagingMenuKeys faxMessagingMenuKeys {
            get {
                return this.faxMessagingMenuKeysField;
            }
            set {
                this.faxMessagingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1MessageDepositMenuKeys messageDepositMenuKeys {
            get {
                return this.messageDepositMenuKeysField;
            }
            set {
                this.messageDepositMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1DisableMessageDepositMenuKeys disableMessageDepositMenuKeys {
            get {
                return this.disableMessageDepositMenuKeysField;
            }
            set {
                this.disableMessageDepositMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1GreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeys {
            get {
                return this.greetingOnlyForwardingDestinationMenuKeysField;
            }
            set {
                this.greetingOnlyForwardingDestinationMenuKeysField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1VoicePortalMainMenuKeys {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string voiceMessaging {
            get {
                return this.voiceMessagingField;
            }
            set {
                this.voiceMessagingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string commPilotExpressProfile {
            get {
                return this.commPilotExpressProfileField;
            }
            set {
                this.commPilotExpressProfileField = value;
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
        public string callForwardingOptions {
            get {
                return this.callForwardingOptionsField;
            }
            set {
                this.callForwardingOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string voicePortalCalling {
            get {
                return this.voicePortalCallingField;
            }
            set {
                this.voicePortalCallingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hoteling {
            get {
                return this.hotelingField;
            }
            set {
                this.hotelingField = value;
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
        public string exitVoicePortal {
            get {
                return this.exitVoicePortalField;
            }
            set {
                this.exitVoicePortalField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string externalRouting {
            get {
                return this.externalRoutingField;
            }
            set {
                this.externalRoutingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1VoiceMessagingMenuKeys {
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string playMessages {
            get {
                return this.playMessagesField;
            }
            set {
                this.playMessagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeBusyGreeting {
            get {
                return this.changeBusyGreetingField;
            }
            set {
                this.changeBusyGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeNoAnswerGreeting {
            get {
                return this.changeNoAnswerGreetingField;
            }
            set {
                this.changeNoAnswerGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeExtendedAwayGreeting {
            get {
                return this.changeExtendedAwayGreetingField;
            }
            set {
                this.changeExtendedAwayGreetingField = value;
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
        public string deleteAllMessages {
            get {
                return this.deleteAllMessagesField;
            }
            set {
                this.deleteAllMessagesField = value;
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
        public string messageDeposit {
            get {
                return this.messageDepositField;
            }
            set {
                this.messageDepositField = value;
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1PlayGreetingMenuKeys {
        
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ChangeBusyOrNoAnswerGreetingMenuKeys {
        
        private string recordNewGreetingField;
        
        private string listenToCurrentGreetingField;
        
        private string revertToSystemDefaultGreetingField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordNewGreeting {
            get {
                return this.recordNewGreetingField;
            }
            set {
                this.recordNewGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentGreeting {
            get {
                return this.listenToCurrentGreetingField;
            }
            set {
                this.listenToCurrentGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string revertToSystemDefaultGreeting {
            get {
                return this.revertToSystemDefaultGreetingField;
            }
            set {
                this.revertToSystemDefaultGreetingField = value;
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1ChangeExtendedAwayGreetingMenuKeys {
        
        private string activateExtendedAwayGreetingField;
        
        private string deactivateExtendedAwayGreetingField;
        
        private string recordNewGreetingField;
        
        private string listenToCurrentGreetingField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateExtendedAwayGreeting {
            get {
                return this.activateExtendedAwayGreetingField;
            }
            set {
                this.activateExtendedAwayGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deactivateExtendedAwayGreeting {
            get {
                return this.deactivateExtendedAwayGreetingField;
            }
            set {
                this.deactivateExtendedAwayGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordNewGreeting {
            get {
                return this.recordNewGreetingField;
            }
            set {
                this.recordNewGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentGreeting {
            get {
                return this.listenToCurrentGreetingField;
            }
            set {
                this.listenToCurrentGreetingField = value;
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1RecordNewGreetingOrPersonalizedNameMenuKeys {
        
        private string endRecordingField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1DeleteAllMessagesMenuKeys {
        
        private string confirmDeletionField;
        
        private string cancelDeletionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string confirmDeletion {
            get {
                return this.confirmDeletionField;
            }
            set {
                this.confirmDeletionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string cancelDeletion {
            get {
                return this.cancelDeletionField;
            }
            set {
                this.cancelDeletionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18sp1CommPilotExpressProfileMenuKeys {
        
        private string activateAvailableInOfficeProfileField;
        
        private string activateAvailableOutOfOfficeProfileField;
        
        private string activateBusyProfileField;
        
        private string activateUnavailableProfileField;
        
        private string noProfileField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateAvailableInOfficeProfile {
            get {
                return this.activateAvailableInOfficeProfileField;
            }
            set {
                this.activateAvailableInOfficeProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateAvailableOutOfOfficeProfile {
            get {
                return this.activateAvailableOutOfOfficeProfileField;
            }
            set {
                this.activateAvailableOutOfOfficeProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateBusyProfile {
            get {
                return this.activateBusyProfileField;
            }
            set {
                this.activateBusyProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateUnavailableProfile {
            get {
                return this.activateUnavailableProfileField;
            }
            set {
                this.activateUnavailableProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string noProfile {
            get {
                return this.noProfileField;
            }
            set {
                this.noProfileField = value;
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

#pragma warning restore 1591
