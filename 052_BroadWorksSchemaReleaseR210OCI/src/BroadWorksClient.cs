namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemVoiceMessagingGroupModifyVoicePortalMenusRequest : OCIRequest
    {
        private bool useVoicePortalCustomizationField;

        private bool useVoicePortalCustomizationFieldSpecified;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestVoicePortalMainMenuKeys voicePortalMainMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestVoiceMessagingMenuKeys voiceMessagingMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestPlayGreetingMenuKeys playGreetingMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestChangeExtendedAwayGreetingMenuKeys changeExtendedAwayGreetingMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestRecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestDeleteAllMessagesMenuKeys deleteAllMessagesMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestCommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestPersonalizedNameMenuKeys personalizedNameMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestCallForwardingOptionsMenuKeys callForwardingOptionsMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestVoicePortalCallingMenuKeys voicePortalCallingMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestHotelingMenuKeys hotelingMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestPasscodeMenuKeys passcodeMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestPlayMessagesMenuKeys playMessagesMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestPlayMessageMenuKeys playMessageMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestAdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestReplyMessageMenuKeys replyMessageMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestSendToDistributionListMenuKeys sendToDistributionListMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestSelectDistributionListMenuKeys selectDistributionListMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestSendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestSendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestSendToPersonMenuKeys sendToPersonMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestVoicePortalLoginMenuKeys voicePortalLoginMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestFaxMessagingMenuKeys faxMessagingMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestMessageDepositMenuKeys messageDepositMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestDisableMessageDepositMenuKeys disableMessageDepositMenuKeysField;

        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequestGreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeysField;

        public bool useVoicePortalCustomization
        {
            get
            {
                return this.useVoicePortalCustomizationField;
            }
            set
            {
                this.useVoicePortalCustomizationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useVoicePortalCustomizationSpecified
        {
            get
            {
                return this.useVoicePortalCustomizationFieldSpecified;
            }
            set
            {
                this.useVoicePortalCustomizationFieldSpecified = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestVoicePortalMainMenuKeys voicePortalMainMenuKeys
        {
            get
            {
                return this.voicePortalMainMenuKeysField;
            }
            set
            {
                this.voicePortalMainMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestVoiceMessagingMenuKeys voiceMessagingMenuKeys
        {
            get
            {
                return this.voiceMessagingMenuKeysField;
            }
            set
            {
                this.voiceMessagingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestPlayGreetingMenuKeys playGreetingMenuKeys
        {
            get
            {
                return this.playGreetingMenuKeysField;
            }
            set
            {
                this.playGreetingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeys
        {
            get
            {
                return this.changeBusyOrNoAnswerGreetingMenuKeysField;
            }
            set
            {
                this.changeBusyOrNoAnswerGreetingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestChangeExtendedAwayGreetingMenuKeys changeExtendedAwayGreetingMenuKeys
        {
            get
            {
                return this.changeExtendedAwayGreetingMenuKeysField;
            }
            set
            {
                this.changeExtendedAwayGreetingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestRecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeys
        {
            get
            {
                return this.recordNewGreetingOrPersonalizedNameMenuKeysField;
            }
            set
            {
                this.recordNewGreetingOrPersonalizedNameMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestDeleteAllMessagesMenuKeys deleteAllMessagesMenuKeys
        {
            get
            {
                return this.deleteAllMessagesMenuKeysField;
            }
            set
            {
                this.deleteAllMessagesMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestCommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeys
        {
            get
            {
                return this.commPilotExpressProfileMenuKeysField;
            }
            set
            {
                this.commPilotExpressProfileMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestPersonalizedNameMenuKeys personalizedNameMenuKeys
        {
            get
            {
                return this.personalizedNameMenuKeysField;
            }
            set
            {
                this.personalizedNameMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestCallForwardingOptionsMenuKeys callForwardingOptionsMenuKeys
        {
            get
            {
                return this.callForwardingOptionsMenuKeysField;
            }
            set
            {
                this.callForwardingOptionsMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeys
        {
            get
            {
                return this.changeCallForwardingDestinationMenuKeysField;
            }
            set
            {
                this.changeCallForwardingDestinationMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestVoicePortalCallingMenuKeys voicePortalCallingMenuKeys
        {
            get
            {
                return this.voicePortalCallingMenuKeysField;
            }
            set
            {
                this.voicePortalCallingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestHotelingMenuKeys hotelingMenuKeys
        {
            get
            {
                return this.hotelingMenuKeysField;
            }
            set
            {
                this.hotelingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestPasscodeMenuKeys passcodeMenuKeys
        {
            get
            {
                return this.passcodeMenuKeysField;
            }
            set
            {
                this.passcodeMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestPlayMessagesMenuKeys playMessagesMenuKeys
        {
            get
            {
                return this.playMessagesMenuKeysField;
            }
            set
            {
                this.playMessagesMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestPlayMessageMenuKeys playMessageMenuKeys
        {
            get
            {
                return this.playMessageMenuKeysField;
            }
            set
            {
                this.playMessageMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestAdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeys
        {
            get
            {
                return this.additionalMessageOptionsMenuKeysField;
            }
            set
            {
                this.additionalMessageOptionsMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeys
        {
            get
            {
                return this.forwardOrComposeMessageMenuKeysField;
            }
            set
            {
                this.forwardOrComposeMessageMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestReplyMessageMenuKeys replyMessageMenuKeys
        {
            get
            {
                return this.replyMessageMenuKeysField;
            }
            set
            {
                this.replyMessageMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestSendToDistributionListMenuKeys sendToDistributionListMenuKeys
        {
            get
            {
                return this.sendToDistributionListMenuKeysField;
            }
            set
            {
                this.sendToDistributionListMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestSelectDistributionListMenuKeys selectDistributionListMenuKeys
        {
            get
            {
                return this.selectDistributionListMenuKeysField;
            }
            set
            {
                this.selectDistributionListMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeys
        {
            get
            {
                return this.reviewSelectedDistributionListMenuKeysField;
            }
            set
            {
                this.reviewSelectedDistributionListMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestSendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeys
        {
            get
            {
                return this.sendMessageToSelectedDistributionListMenuKeysField;
            }
            set
            {
                this.sendMessageToSelectedDistributionListMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestSendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeys
        {
            get
            {
                return this.sendToAllGroupMembersMenuKeysField;
            }
            set
            {
                this.sendToAllGroupMembersMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestSendToPersonMenuKeys sendToPersonMenuKeys
        {
            get
            {
                return this.sendToPersonMenuKeysField;
            }
            set
            {
                this.sendToPersonMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeys
        {
            get
            {
                return this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField;
            }
            set
            {
                this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestVoicePortalLoginMenuKeys voicePortalLoginMenuKeys
        {
            get
            {
                return this.voicePortalLoginMenuKeysField;
            }
            set
            {
                this.voicePortalLoginMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestFaxMessagingMenuKeys faxMessagingMenuKeys
        {
            get
            {
                return this.faxMessagingMenuKeysField;
            }
            set
            {
                this.faxMessagingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestMessageDepositMenuKeys messageDepositMenuKeys
        {
            get
            {
                return this.messageDepositMenuKeysField;
            }
            set
            {
                this.messageDepositMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestDisableMessageDepositMenuKeys disableMessageDepositMenuKeys
        {
            get
            {
                return this.disableMessageDepositMenuKeysField;
            }
            set
            {
                this.disableMessageDepositMenuKeysField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequestGreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeys
        {
            get
            {
                return this.greetingOnlyForwardingDestinationMenuKeysField;
            }
            set
            {
                this.greetingOnlyForwardingDestinationMenuKeysField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SystemVoiceMessagingGroupModifyVoicePortalMenusRequestVoicePortalMainMenuKeys
    {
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string voiceMessaging
        {
            get
            {
                return this.voiceMessagingField;
            }
            set
            {
                this.voiceMessagingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string commPilotExpressProfile
        {
            get
            {
                return this.commPilotExpressProfileField;
            }
            set
            {
                this.commPilotExpressProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string callForwardingOptions
        {
            get
            {
                return this.callForwardingOptionsField;
            }
            set
            {
                this.callForwardingOptionsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string voicePortalCalling
        {
            get
            {
                return this.voicePortalCallingField;
            }
            set
            {
                this.voicePortalCallingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string hoteling
        {
            get
            {
                return this.hotelingField;
            }
            set
            {
                this.hotelingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string exitVoicePortal
        {
            get
            {
                return this.exitVoicePortalField;
            }
            set
            {
                this.exitVoicePortalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string externalRouting
        {
            get
            {
                return this.externalRoutingField;
            }
            set
            {
                this.externalRoutingField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SystemVoiceMessagingGroupModifyVoicePortalMenusRequestVoiceMessagingMenuKeys
    {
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string changeExtendedAwayGreeting
        {
            get
            {
                return this.changeExtendedAwayGreetingField;
            }
            set
            {
                this.changeExtendedAwayGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SystemVoiceMessagingGroupModifyVoicePortalMenusRequestPlayGreetingMenuKeys
    {
        private string skipBackwardField;

        private string pauseOrResumeField;

        private string skipForwardField;

        private string jumpToBeginField;

        private string jumpToEndField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string skipBackward
        {
            get
            {
                return this.skipBackwardField;
            }
            set
            {
                this.skipBackwardField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string pauseOrResume
        {
            get
            {
                return this.pauseOrResumeField;
            }
            set
            {
                this.pauseOrResumeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string skipForward
        {
            get
            {
                return this.skipForwardField;
            }
            set
            {
                this.skipForwardField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string jumpToBegin
        {
            get
            {
                return this.jumpToBeginField;
            }
            set
            {
                this.jumpToBeginField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string jumpToEnd
        {
            get
            {
                return this.jumpToEndField;
            }
            set
            {
                this.jumpToEndField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SystemVoiceMessagingGroupModifyVoicePortalMenusRequestChangeBusyOrNoAnswerGreetingMenuKeys
    {
        private string recordNewGreetingField;

        private string listenToCurrentGreetingField;

        private string revertToSystemDefaultGreetingField;

        private string returnToPreviousMenuField;

        private string repeatMenuField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string recordNewGreeting
        {
            get
            {
                return this.recordNewGreetingField;
            }
            set
            {
                this.recordNewGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string listenToCurrentGreeting
        {
            get
            {
                return this.listenToCurrentGreetingField;
            }
            set
            {
                this.listenToCurrentGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string revertToSystemDefaultGreeting
        {
            get
            {
                return this.revertToSystemDefaultGreetingField;
            }
            set
            {
                this.revertToSystemDefaultGreetingField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SystemVoiceMessagingGroupModifyVoicePortalMenusRequestChangeExtendedAwayGreetingMenuKeys
    {
        private string activateExtendedAwayGreetingField;

        private string deactivateExtendedAwayGreetingField;

        private string recordNewGreetingField;

        private string listenToCurrentGreetingField;

        private string enableMessageDepositField;

        private string disableMessageDepositField;

        private string returnToPreviousMenuField;

        private string repeatMenuField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string activateExtendedAwayGreeting
        {
            get
            {
                return this.activateExtendedAwayGreetingField;
            }
            set
            {
                this.activateExtendedAwayGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string deactivateExtendedAwayGreeting
        {
            get
            {
                return this.deactivateExtendedAwayGreetingField;
            }
            set
            {
                this.deactivateExtendedAwayGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string recordNewGreeting
        {
            get
            {
                return this.recordNewGreetingField;
            }
            set
            {
                this.recordNewGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string listenToCurrentGreeting
        {
            get
            {
                return this.listenToCurrentGreetingField;
            }
            set
            {
                this.listenToCurrentGreetingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string enableMessageDeposit
        {
            get
            {
                return this.enableMessageDepositField;
            }
            set
            {
                this.enableMessageDepositField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string disableMessageDeposit
        {
            get
            {
                return this.disableMessageDepositField;
            }
            set
            {
                this.disableMessageDepositField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SystemVoiceMessagingGroupModifyVoicePortalMenusRequestRecordNewGreetingOrPersonalizedNameMenuKeys
    {
        private string endRecordingField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string endRecording
        {
            get
            {
                return this.endRecordingField;
            }
            set
            {
                this.endRecordingField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SystemVoiceMessagingGroupModifyVoicePortalMenusRequestDeleteAllMessagesMenuKeys
    {
        private string confirmDeletionField;

        private string cancelDeletionField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string confirmDeletion
        {
            get
            {
                return this.confirmDeletionField;
            }
            set
            {
                this.confirmDeletionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string cancelDeletion
        {
            get
            {
                return this.cancelDeletionField;
            }
            set
            {
                this.cancelDeletionField = value;
            }
        }
    }
}
