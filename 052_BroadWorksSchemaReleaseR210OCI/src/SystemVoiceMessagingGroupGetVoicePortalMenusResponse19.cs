using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19 : OCIDataResponse {

        private bool useVoicePortalCustomizationField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19VoicePortalMainMenuKeys voicePortalMainMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19GreetingsMenuKeys greetingsMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ConferenceGreetingMenuKeys conferenceGreetingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19VoiceMessagingMenuKeys voiceMessagingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19PlayGreetingMenuKeys playGreetingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19PersonalizedNameMenuKeys personalizedNameMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19VoicePortalCallingMenuKeys voicePortalCallingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19HotelingMenuKeys hotelingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19PasscodeMenuKeys passcodeMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19PlayMessagesMenuKeys playMessagesMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19PlayMessageMenuKeys playMessageMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ReplyMessageMenuKeys replyMessageMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19SendToDistributionListMenuKeys sendToDistributionListMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19SelectDistributionListMenuKeys selectDistributionListMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19SendToPersonMenuKeys sendToPersonMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19VoicePortalLoginMenuKeys voicePortalLoginMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19FaxMessagingMenuKeys faxMessagingMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19MessageDepositMenuKeys messageDepositMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19DisableMessageDepositMenuKeys disableMessageDepositMenuKeysField;

        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse19GreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeysField;

        public bool useVoicePortalCustomization {
            get {
                return this.useVoicePortalCustomizationField;
            }
            set {
                this.useVoicePortalCustomizationField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19VoicePortalMainMenuKeys voicePortalMainMenuKeys {
            get {
                return this.voicePortalMainMenuKeysField;
            }
            set {
                this.voicePortalMainMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19GreetingsMenuKeys greetingsMenuKeys {
            get {
                return this.greetingsMenuKeysField;
            }
            set {
                this.greetingsMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ConferenceGreetingMenuKeys conferenceGreetingMenuKeys {
            get {
                return this.conferenceGreetingMenuKeysField;
            }
            set {
                this.conferenceGreetingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19VoiceMessagingMenuKeys voiceMessagingMenuKeys {
            get {
                return this.voiceMessagingMenuKeysField;
            }
            set {
                this.voiceMessagingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19PlayGreetingMenuKeys playGreetingMenuKeys {
            get {
                return this.playGreetingMenuKeysField;
            }
            set {
                this.playGreetingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeys {
            get {
                return this.changeBusyOrNoAnswerGreetingMenuKeysField;
            }
            set {
                this.changeBusyOrNoAnswerGreetingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeys {
            get {
                return this.recordNewGreetingOrPersonalizedNameMenuKeysField;
            }
            set {
                this.recordNewGreetingOrPersonalizedNameMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeys {
            get {
                return this.deleteAllMessagesMenuKeysField;
            }
            set {
                this.deleteAllMessagesMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeys {
            get {
                return this.commPilotExpressProfileMenuKeysField;
            }
            set {
                this.commPilotExpressProfileMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19PersonalizedNameMenuKeys personalizedNameMenuKeys {
            get {
                return this.personalizedNameMenuKeysField;
            }
            set {
                this.personalizedNameMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeys {
            get {
                return this.callForwardingOptionsMenuKeysField;
            }
            set {
                this.callForwardingOptionsMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeys {
            get {
                return this.changeCallForwardingDestinationMenuKeysField;
            }
            set {
                this.changeCallForwardingDestinationMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19VoicePortalCallingMenuKeys voicePortalCallingMenuKeys {
            get {
                return this.voicePortalCallingMenuKeysField;
            }
            set {
                this.voicePortalCallingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19HotelingMenuKeys hotelingMenuKeys {
            get {
                return this.hotelingMenuKeysField;
            }
            set {
                this.hotelingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19PasscodeMenuKeys passcodeMenuKeys {
            get {
                return this.passcodeMenuKeysField;
            }
            set {
                this.passcodeMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19PlayMessagesMenuKeys playMessagesMenuKeys {
            get {
                return this.playMessagesMenuKeysField;
            }
            set {
                this.playMessagesMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19PlayMessageMenuKeys playMessageMenuKeys {
            get {
                return this.playMessageMenuKeysField;
            }
            set {
                this.playMessageMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeys {
            get {
                return this.additionalMessageOptionsMenuKeysField;
            }
            set {
                this.additionalMessageOptionsMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeys {
            get {
                return this.forwardOrComposeMessageMenuKeysField;
            }
            set {
                this.forwardOrComposeMessageMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ReplyMessageMenuKeys replyMessageMenuKeys {
            get {
                return this.replyMessageMenuKeysField;
            }
            set {
                this.replyMessageMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19SendToDistributionListMenuKeys sendToDistributionListMenuKeys {
            get {
                return this.sendToDistributionListMenuKeysField;
            }
            set {
                this.sendToDistributionListMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19SelectDistributionListMenuKeys selectDistributionListMenuKeys {
            get {
                return this.selectDistributionListMenuKeysField;
            }
            set {
                this.selectDistributionListMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeys {
            get {
                return this.reviewSelectedDistributionListMenuKeysField;
            }
            set {
                this.reviewSelectedDistributionListMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeys {
            get {
                return this.sendMessageToSelectedDistributionListMenuKeysField;
            }
            set {
                this.sendMessageToSelectedDistributionListMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeys {
            get {
                return this.sendToAllGroupMembersMenuKeysField;
            }
            set {
                this.sendToAllGroupMembersMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19SendToPersonMenuKeys sendToPersonMenuKeys {
            get {
                return this.sendToPersonMenuKeysField;
            }
            set {
                this.sendToPersonMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeys {
            get {
                return this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField;
            }
            set {
                this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19VoicePortalLoginMenuKeys voicePortalLoginMenuKeys {
            get {
                return this.voicePortalLoginMenuKeysField;
            }
            set {
                this.voicePortalLoginMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19FaxMessagingMenuKeys faxMessagingMenuKeys {
            get {
                return this.faxMessagingMenuKeysField;
            }
            set {
                this.faxMessagingMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19MessageDepositMenuKeys messageDepositMenuKeys {
            get {
                return this.messageDepositMenuKeysField;
            }
            set {
                this.messageDepositMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19DisableMessageDepositMenuKeys disableMessageDepositMenuKeys {
            get {
                return this.disableMessageDepositMenuKeysField;
            }
            set {
                this.disableMessageDepositMenuKeysField = value;
            }
        }

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19GreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeys {
            get {
                return this.greetingOnlyForwardingDestinationMenuKeysField;
            }
            set {
                this.greetingOnlyForwardingDestinationMenuKeysField = value;
            }
        }
    }
}
