namespace BroadWorksSchema.Release.R21_0.OCI {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1AdditionalMessageOptionsMenuKeys {
        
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

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1AdditionalMessageOptionsMenuKeys() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ForwardOrComposeMessageMenuKeys {
        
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

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ForwardOrComposeMessageMenuKeys() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ReplyMessageMenuKeys {
        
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

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1ReplyMessageMenuKeys() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SendToDistributionListMenuKeys {
        
        private string sendMessageToSelectedDistributionListField;
        
        private string selectDistributionListField;
        
        private string reviewSelectedDistributionListField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sendMessageToSelectedDistributionList {
            get {
                return this.sendMessageToSelectedDistributionListField;
            }
            set {
                this.sendMessageToSelectedDistributionListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string selectDistributionList {
            get {
                return this.selectDistributionListField;
            }
            set {
                this.selectDistributionListField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reviewSelectedDistributionList {
            get {
                return this.reviewSelectedDistributionListField;
            }
            set {
                this.reviewSelectedDistributionListField = value;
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

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SendToDistributionListMenuKeys() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SendToPersonMenuKeys {
        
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

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1SendToPersonMenuKeys() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1FaxMessagingMenuKeys {
        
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

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1FaxMessagingMenuKeys() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1MessageDepositMenuKeys {
        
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

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1MessageDepositMenuKeys() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1DisableMessageDepositMenuKeys {
        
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

        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse19sp1DisableMessageDepositMenuKeys() {
        }
    }
    
    /// <summary>
    ///The SystemTrunkGroupGetResponse is returned by the command: SystemTrunkGroupGetRequest.
    ///When the Trunk Group is configured with a PBX policy and the options parameter is included in the command then the option are returned.
    ///
    ///Replaced By: SystemTrunkGroupGetResponse21
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemTrunkGroupGetResponse : OCIDataResponse {
        
        private bool enforceCLIDServiceAssignmentForPilotUserField;
        
        private bool terminateUnreachableTriggerDetectionOnReceiptOf18xField;
        
        private TrunkGroupPilotUserCallingLineAssertedIdentityUsagePolicy pilotUserCallingLineAssertedIdentityPolicyField;
        
        private bool enforceOutOfDialogPBXRedirectionPoliciesField;
        
        private TrunkGroupUnscreenedRedirectionHandling unscreenedRedirectionHandlingField;
        
        private bool enableHoldoverOfHighwaterCallCountsField;
        
        private int holdoverPeriodField;
        
        private int timeZoneOffsetMinutesField;
        
        /// <summary>
        ///Specifies whether the trunk should do a CLID Service assignment check for pilot users.
        ///</summary>
        public bool enforceCLIDServiceAssignmentForPilotUser {
            get {
                return this.enforceCLIDServiceAssignmentForPilotUserField;
            }
            set {
                this.enforceCLIDServiceAssignmentForPilotUserField = value;
            }
        }
        
        /// <summary>
        ///Specifies if the 3xx response processing should terminate the unreachable redirection if the policy is defined to take actions on the receipt of 3xx or 408/503 responses.
        ///</summary>
        public bool terminateUnreachableTriggerDetectionOnReceiptOf18x {
            get {
                return this.terminateUnreachableTriggerDetectionOnReceiptOf18xField;
            }
            set {
                this.terminateUnreachableTriggerDetectionOnReceiptOf18xField = value;
            }
        }
        
        /// <summary>
        ///Specifies if the Calling Line Identity (Calling Party's Network-asserted identity) will be used.
        ///</summary>
        public TrunkGroupPilotUserCallingLineAssertedIdentityUsagePolicy pilotUserCallingLineAssertedIdentityPolicy {
            get {
                return this.pilotUserCallingLineAssertedIdentityPolicyField;
            }
            set {
                this.pilotUserCallingLineAssertedIdentityPolicyField = value;
            }
        }
        
        /// <summary>
        ///Specifies whether the Redirected Call policies must be enforced.
        ///</summary>
        public bool enforceOutOfDialogPBXRedirectionPolicies {
            get {
                return this.enforceOutOfDialogPBXRedirectionPoliciesField;
            }
            set {
                this.enforceOutOfDialogPBXRedirectionPoliciesField = value;
            }
        }
        
        /// <summary>
        ///Specifies how the trunk handles unscreened incoming communication identity information that has a "+" and a partition prefix.
        ///</summary>
        public TrunkGroupUnscreenedRedirectionHandling unscreenedRedirectionHandling {
            get {
                return this.unscreenedRedirectionHandlingField;
            }
            set {
                this.unscreenedRedirectionHandlingField = value;
            }
        }
        
        /// <summary>
        ///Specifies whether the current high water mark and burst counts are to be reset to 0 after the holdover duration.
        ///</summary>
        public bool enableHoldoverOfHighwaterCallCounts {
            get {
                return this.enableHoldoverOfHighwaterCallCountsField;
            }
            set {
                this.enableHoldoverOfHighwaterCallCountsField = value;
            }
        }
        
        /// <summary>
        ///Specifies the time to wait before resetting the high water mark and burst counts to 0.
        ///</summary>
        public int holdoverPeriod {
            get {
                return this.holdoverPeriodField;
            }
            set {
                this.holdoverPeriodField = value;
            }
        }
        
        /// <summary>
        ///Specifies the time zone offset in minutes from GMT. This is needed when certain dynamically calculated parameters within trunk control, such as the UnavailableandHighwaterMarkHoldoverWindow, are configured wiht a time of day.
        ///</summary>
        public int timeZoneOffsetMinutes {
            get {
                return this.timeZoneOffsetMinutesField;
            }
            set {
                this.timeZoneOffsetMinutesField = value;
            }
        }

        public SystemTrunkGroupGetResponse() {
        }
    }
}
