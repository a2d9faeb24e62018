namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19 : OCIRequest {
        
        private bool useVoicePortalCustomizationField;
        
        private bool useVoicePortalCustomizationFieldSpecified;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19VoicePortalMainMenuKeys voicePortalMainMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19GreetingsMenuKeys greetingsMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ConferenceGreetingMenuKeys conferenceGreetingMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19VoiceMessagingMenuKeys voiceMessagingMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19PlayGreetingMenuKeys playGreetingMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19PersonalizedNameMenuKeys personalizedNameMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19VoicePortalCallingMenuKeys voicePortalCallingMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19HotelingMenuKeys hotelingMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19PasscodeMenuKeys passcodeMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19PlayMessagesMenuKeys playMessagesMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19PlayMessageMenuKeys playMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ReplyMessageMenuKeys replyMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19SendToDistributionListMenuKeys sendToDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19SelectDistributionListMenuKeys selectDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19SendToPersonMenuKeys sendToPersonMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19VoicePortalLoginMenuKeys voicePortalLoginMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19FaxMessagingMenuKeys faxMessagingMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19MessageDepositMenuKeys messageDepositMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19DisableMessageDepositMenuKeys disableMessageDepositMenuKeysField;
        
        private SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19GreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeysField;
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useVoicePortalCustomizationSpecified {
            get {
                return this.useVoicePortalCustomizationFieldSpecified;
            }
            set {
                this.useVoicePortalCustomizationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19VoicePortalMainMenuKeys voicePortalMainMenuKeys {
            get {
                return this.voicePortalMainMenuKeysField;
            }
            set {
                this.voicePortalMainMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19GreetingsMenuKeys greetingsMenuKeys {
            get {
                return this.greetingsMenuKeysField;
            }
            set {
                this.greetingsMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ConferenceGreetingMenuKeys conferenceGreetingMenuKeys {
            get {
                return this.conferenceGreetingMenuKeysField;
            }
            set {
                this.conferenceGreetingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19VoiceMessagingMenuKeys voiceMessagingMenuKeys {
            get {
                return this.voiceMessagingMenuKeysField;
            }
            set {
                this.voiceMessagingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19PlayGreetingMenuKeys playGreetingMenuKeys {
            get {
                return this.playGreetingMenuKeysField;
            }
            set {
                this.playGreetingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeys {
            get {
                return this.changeBusyOrNoAnswerGreetingMenuKeysField;
            }
            set {
                this.changeBusyOrNoAnswerGreetingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeys {
            get {
                return this.recordNewGreetingOrPersonalizedNameMenuKeysField;
            }
            set {
                this.recordNewGreetingOrPersonalizedNameMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeys {
            get {
                return this.deleteAllMessagesMenuKeysField;
            }
            set {
                this.deleteAllMessagesMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeys {
            get {
                return this.commPilotExpressProfileMenuKeysField;
            }
            set {
                this.commPilotExpressProfileMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19PersonalizedNameMenuKeys personalizedNameMenuKeys {
            get {
                return this.personalizedNameMenuKeysField;
            }
            set {
                this.personalizedNameMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeys {
            get {
                return this.callForwardingOptionsMenuKeysField;
            }
            set {
                this.callForwardingOptionsMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeys {
            get {
                return this.changeCallForwardingDestinationMenuKeysField;
            }
            set {
                this.changeCallForwardingDestinationMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19VoicePortalCallingMenuKeys voicePortalCallingMenuKeys {
            get {
                return this.voicePortalCallingMenuKeysField;
            }
            set {
                this.voicePortalCallingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19HotelingMenuKeys hotelingMenuKeys {
            get {
                return this.hotelingMenuKeysField;
            }
            set {
                this.hotelingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19PasscodeMenuKeys passcodeMenuKeys {
            get {
                return this.passcodeMenuKeysField;
            }
            set {
                this.passcodeMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19PlayMessagesMenuKeys playMessagesMenuKeys {
            get {
                return this.playMessagesMenuKeysField;
            }
            set {
                this.playMessagesMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19PlayMessageMenuKeys playMessageMenuKeys {
            get {
                return this.playMessageMenuKeysField;
            }
            set {
                this.playMessageMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeys {
            get {
                return this.additionalMessageOptionsMenuKeysField;
            }
            set {
                this.additionalMessageOptionsMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeys {
            get {
                return this.forwardOrComposeMessageMenuKeysField;
            }
            set {
                this.forwardOrComposeMessageMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ReplyMessageMenuKeys replyMessageMenuKeys {
            get {
                return this.replyMessageMenuKeysField;
            }
            set {
                this.replyMessageMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19SendToDistributionListMenuKeys sendToDistributionListMenuKeys {
            get {
                return this.sendToDistributionListMenuKeysField;
            }
            set {
                this.sendToDistributionListMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19SelectDistributionListMenuKeys selectDistributionListMenuKeys {
            get {
                return this.selectDistributionListMenuKeysField;
            }
            set {
                this.selectDistributionListMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeys {
            get {
                return this.reviewSelectedDistributionListMenuKeysField;
            }
            set {
                this.reviewSelectedDistributionListMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeys {
            get {
                return this.sendMessageToSelectedDistributionListMenuKeysField;
            }
            set {
                this.sendMessageToSelectedDistributionListMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeys {
            get {
                return this.sendToAllGroupMembersMenuKeysField;
            }
            set {
                this.sendToAllGroupMembersMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19SendToPersonMenuKeys sendToPersonMenuKeys {
            get {
                return this.sendToPersonMenuKeysField;
            }
            set {
                this.sendToPersonMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeys {
            get {
                return this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField;
            }
            set {
                this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19VoicePortalLoginMenuKeys voicePortalLoginMenuKeys {
            get {
                return this.voicePortalLoginMenuKeysField;
            }
            set {
                this.voicePortalLoginMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19FaxMessagingMenuKeys faxMessagingMenuKeys {
            get {
                return this.faxMessagingMenuKeysField;
            }
            set {
                this.faxMessagingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19MessageDepositMenuKeys messageDepositMenuKeys {
            get {
                return this.messageDepositMenuKeysField;
            }
            set {
                this.messageDepositMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19DisableMessageDepositMenuKeys disableMessageDepositMenuKeys {
            get {
                return this.disableMessageDepositMenuKeysField;
            }
            set {
                this.disableMessageDepositMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SystemVoiceMessagingGroupModifyVoicePortalMenusRequest19GreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeys {
            get {
                return this.greetingOnlyForwardingDestinationMenuKeysField;
            }
            set {
                this.greetingOnlyForwardingDestinationMenuKeysField = value;
            }
        }
    }
}
