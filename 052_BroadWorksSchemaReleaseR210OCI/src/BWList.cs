namespace BroadWorksSchema.Release.R21_0.OCI {
    [ System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ChangeBusyOrNoAnswerGreetingMenuKeys {
        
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ChangeExtendedAwayGreetingMenuKeys {
        
        private string activateExtendedAwayGreetingField;
        
        private string deactivateExtendedAwayGreetingField;
        
        private string recordNewGreetingField;
        
        private string listenToCurrentGreetingField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateExtendedAwayGreeting {
            get {
                return this.activateExtendedAwayGreetingField;
            }
            set {
                this.activateExtendedAwayGreetingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deactivateExtendedAwayGreeting {
            get {
                return this.deactivateExtendedAwayGreetingField;
            }
            set {
                this.deactivateExtendedAwayGreetingField = value;
            }
        }
        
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20CommPilotExpressProfileMenuKeys {
        
        private string activateAvailableInOfficeProfileField;
        
        private string activateAvailableOutOfOfficeProfileField;
        
        private string activateBusyProfileField;
        
        private string activateUnavailableProfileField;
        
        private string noProfileField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateAvailableInOfficeProfile {
            get {
                return this.activateAvailableInOfficeProfileField;
            }
            set {
                this.activateAvailableInOfficeProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateAvailableOutOfOfficeProfile {
            get {
                return this.activateAvailableOutOfOfficeProfileField;
            }
            set {
                this.activateAvailableOutOfOfficeProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateBusyProfile {
            get {
                return this.activateBusyProfileField;
            }
            set {
                this.activateBusyProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateUnavailableProfile {
            get {
                return this.activateUnavailableProfileField;
            }
            set {
                this.activateUnavailableProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string noProfile {
            get {
                return this.noProfileField;
            }
            set {
                this.noProfileField = value;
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PersonalizedNameMenuKeys {
        
        private string recordNewPersonalizedNameField;
        
        private string listenToCurrentPersonalizedNameField;
        
        private string deletePersonalizedNameField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordNewPersonalizedName {
            get {
                return this.recordNewPersonalizedNameField;
            }
            set {
                this.recordNewPersonalizedNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentPersonalizedName {
            get {
                return this.listenToCurrentPersonalizedNameField;
            }
            set {
                this.listenToCurrentPersonalizedNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deletePersonalizedName {
            get {
                return this.deletePersonalizedNameField;
            }
            set {
                this.deletePersonalizedNameField = value;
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20CallForwardingOptionsMenuKeys {
        
        private string activateCallForwardingField;
        
        private string deactivateCallForwardingField;
        
        private string changeCallForwardingDestinationField;
        
        private string listenToCallForwardingStatusField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateCallForwarding {
            get {
                return this.activateCallForwardingField;
            }
            set {
                this.activateCallForwardingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deactivateCallForwarding {
            get {
                return this.deactivateCallForwardingField;
            }
            set {
                this.deactivateCallForwardingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeCallForwardingDestination {
            get {
                return this.changeCallForwardingDestinationField;
            }
            set {
                this.changeCallForwardingDestinationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCallForwardingStatus {
            get {
                return this.listenToCallForwardingStatusField;
            }
            set {
                this.listenToCallForwardingStatusField = value;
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20HotelingMenuKeys {
        
        private string checkHostStatusField;
        
        private string associateWithHostField;
        
        private string disassociateFromHostField;
        
        private string disassociateFromRemoteHostField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string checkHostStatus {
            get {
                return this.checkHostStatusField;
            }
            set {
                this.checkHostStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string associateWithHost {
            get {
                return this.associateWithHostField;
            }
            set {
                this.associateWithHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string disassociateFromHost {
            get {
                return this.disassociateFromHostField;
            }
            set {
                this.disassociateFromHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string disassociateFromRemoteHost {
            get {
                return this.disassociateFromRemoteHostField;
            }
            set {
                this.disassociateFromRemoteHostField = value;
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PlayMessagesMenuKeys {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string saveMessage {
            get {
                return this.saveMessageField;
            }
            set {
                this.saveMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deleteMessage {
            get {
                return this.deleteMessageField;
            }
            set {
                this.deleteMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string playMessage {
            get {
                return this.playMessageField;
            }
            set {
                this.playMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string previousMessage {
            get {
                return this.previousMessageField;
            }
            set {
                this.previousMessageField = value;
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
        public string nextMessage {
            get {
                return this.nextMessageField;
            }
            set {
                this.nextMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callbackCaller {
            get {
                return this.callbackCallerField;
            }
            set {
                this.callbackCallerField = value;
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
        public string replyMessage {
            get {
                return this.replyMessageField;
            }
            set {
                this.replyMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardMessage {
            get {
                return this.forwardMessageField;
            }
            set {
                this.forwardMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string additionalMessageOptions {
            get {
                return this.additionalMessageOptionsField;
            }
            set {
                this.additionalMessageOptionsField = value;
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PlayMessageMenuKeys {
        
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20AdditionalMessageOptionsMenuKeys {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string saveMessage {
            get {
                return this.saveMessageField;
            }
            set {
                this.saveMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deleteMessage {
            get {
                return this.deleteMessageField;
            }
            set {
                this.deleteMessageField = value;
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
        public string callbackCaller {
            get {
                return this.callbackCallerField;
            }
            set {
                this.callbackCallerField = value;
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
        public string replyMessage {
            get {
                return this.replyMessageField;
            }
            set {
                this.replyMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardMessage {
            get {
                return this.forwardMessageField;
            }
            set {
                this.forwardMessageField = value;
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ForwardOrComposeMessageMenuKeys {
        
        private string sendToPersonField;
        
        private string sendToAllGroupMembersField;
        
        private string sendToDistributionListField;
        
        private string changeCurrentIntroductionOrMessageField;
        
        private string listenToCurrentIntroductionOrMessageField;
        
        private string setOrClearUrgentIndicatorField;
        
        private string setOrClearConfidentialIndicatorField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendToPerson {
            get {
                return this.sendToPersonField;
            }
            set {
                this.sendToPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendToAllGroupMembers {
            get {
                return this.sendToAllGroupMembersField;
            }
            set {
                this.sendToAllGroupMembersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendToDistributionList {
            get {
                return this.sendToDistributionListField;
            }
            set {
                this.sendToDistributionListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeCurrentIntroductionOrMessage {
            get {
                return this.changeCurrentIntroductionOrMessageField;
            }
            set {
                this.changeCurrentIntroductionOrMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentIntroductionOrMessage {
            get {
                return this.listenToCurrentIntroductionOrMessageField;
            }
            set {
                this.listenToCurrentIntroductionOrMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string setOrClearUrgentIndicator {
            get {
                return this.setOrClearUrgentIndicatorField;
            }
            set {
                this.setOrClearUrgentIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string setOrClearConfidentialIndicator {
            get {
                return this.setOrClearConfidentialIndicatorField;
            }
            set {
                this.setOrClearConfidentialIndicatorField = value;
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ReplyMessageMenuKeys {
        
        private string sendReplyToCallerField;
        
        private string changeCurrentReplyField;
        
        private string listenToCurrentReplyField;
        
        private string setOrClearUrgentIndicatorField;
        
        private string setOrClearConfidentialIndicatorField;
        
        private string returnToPreviousMenuField;

        private string repeatMenuField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendReplyToCaller {
            get {
                return this.sendReplyToCallerField;
            }
            set {
                this.sendReplyToCallerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string changeCurrentReply {
            get {
                return this.changeCurrentReplyField;
            }
            set {
                this.changeCurrentReplyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentReply {
            get {
                return this.listenToCurrentReplyField;
            }
            set {
                this.listenToCurrentReplyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string setOrClearUrgentIndicator {
            get {
                return this.setOrClearUrgentIndicatorField;
            }
            set {
                this.setOrClearUrgentIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string setOrClearConfidentialIndicator {
            get {
                return this.setOrClearConfidentialIndicatorField;
            }
            set {
                this.setOrClearConfidentialIndicatorField = value;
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
}
