namespace BroadWorksSchema.Release.R21_0.OCI
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1 : OCIDataResponse
    {

        private bool useVoicePortalCustomizationField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1VoicePortalMainMenuKeys voicePortalMainMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1GreetingsMenuKeys greetingsMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ConferenceGreetingMenuKeys conferenceGreetingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1VoiceMessagingMenuKeys voiceMessagingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1PlayGreetingMenuKeys playGreetingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ChangeExtendedAwayGreetingMenuKeys changeExtendedAwayGreetingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1PersonalizedNameMenuKeys personalizedNameMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1VoicePortalCallingMenuKeys voicePortalCallingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1HotelingMenuKeys hotelingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1PasscodeMenuKeys passcodeMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1PlayMessagesMenuKeys playMessagesMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1PlayMessageMenuKeys playMessageMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ReplyMessageMenuKeys replyMessageMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SendToDistributionListMenuKeys sendToDistributionListMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SelectDistributionListMenuKeys selectDistributionListMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SendToPersonMenuKeys sendToPersonMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1VoicePortalLoginMenuKeys voicePortalLoginMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1FaxMessagingMenuKeys faxMessagingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1MessageDepositMenuKeys messageDepositMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1DisableMessageDepositMenuKeys disableMessageDepositMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1GreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeysField;

        /// <remarks/>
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1VoicePortalMainMenuKeys voicePortalMainMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1GreetingsMenuKeys greetingsMenuKeys
        {
            get
            {
                return this.greetingsMenuKeysField;
            }
            set
            {
                this.greetingsMenuKeysField = value;
            }
        }

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ConferenceGreetingMenuKeys conferenceGreetingMenuKeys
        {
            get
            {
                return this.conferenceGreetingMenuKeysField;
            }
            set
            {
                this.conferenceGreetingMenuKeysField = value;
            }
        }

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1VoiceMessagingMenuKeys voiceMessagingMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1PlayGreetingMenuKeys playGreetingMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ChangeExtendedAwayGreetingMenuKeys changeExtendedAwayGreetingMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1PersonalizedNameMenuKeys personalizedNameMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1VoicePortalCallingMenuKeys voicePortalCallingMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1HotelingMenuKeys hotelingMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1PasscodeMenuKeys passcodeMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1PlayMessagesMenuKeys playMessagesMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1PlayMessageMenuKeys playMessageMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ReplyMessageMenuKeys replyMessageMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SendToDistributionListMenuKeys sendToDistributionListMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SelectDistributionListMenuKeys selectDistributionListMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SendToPersonMenuKeys sendToPersonMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1VoicePortalLoginMenuKeys voicePortalLoginMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1FaxMessagingMenuKeys faxMessagingMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1MessageDepositMenuKeys messageDepositMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1DisableMessageDepositMenuKeys disableMessageDepositMenuKeys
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

        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1GreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeys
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
}
