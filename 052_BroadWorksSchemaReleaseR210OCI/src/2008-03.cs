namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ForwardOrComposeMessageMenuKeys {
        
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19ReplyMessageMenuKeys {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19SendToDistributionListMenuKeys {
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19SendToPersonMenuKeys {
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19FaxMessagingMenuKeys {
        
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19MessageDepositMenuKeys {
        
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse19DisableMessageDepositMenuKeys {
        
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
    public partial class SystemVoiceMessagingGroupGetResponse16sp2 : OCIDataResponse {
        
        private bool realDeleteForImapField;
        
        private bool useDnInMailBodyField;
        
        private bool useShortSubjectLineField;
        
        private int maxMessageLengthMinutesField;
        
        private int maxMailboxLengthMinutesField;
        
        private bool doesMessageAgeField;
        
        private int holdPeriodDaysField;
        
        private string mailServerNetAddressField;
        
        private VoiceMessagingMailServerProtocol mailServerProtocolField;
        
        private string defaultDeliveryFromAddressField;
        
        private string defaultNotificationFromAddressField;

        private string defaultVoicePortalLockoutFromAddressField;

        private bool useOutgoingMWIOnSMDIField;

        private int mwiDelayInSecondsField;

        private SystemVoicePortalScope voicePortalScopeField;

        private bool enterpriseVoicePortalLicensedField;
        
        private bool networkWideMessagingField;
        
        private bool useExternalRoutingField;
        
        private string defaultExternalRoutingAddressField;
        
        private bool vmOnlySystemField;
        
        public bool realDeleteForImap {
            get {
                return this.realDeleteForImapField;
            }
            set {
                this.realDeleteForImapField = value;
            }
        }
        
        public bool useDnInMailBody {
            get {
                return this.useDnInMailBodyField;
            }
            set {
                this.useDnInMailBodyField = value;
            }
        }
        
        public bool useShortSubjectLine {
            get {
                return this.useShortSubjectLineField;
            }
            set {
                this.useShortSubjectLineField = value;
            }
        }
        
        public int maxMessageLengthMinutes {
            get {
                return this.maxMessageLengthMinutesField;
            }
            set {
                this.maxMessageLengthMinutesField = value;
            }
        }
        
        public int maxMailboxLengthMinutes {
            get {
                return this.maxMailboxLengthMinutesField;
            }
            set {
                this.maxMailboxLengthMinutesField = value;
            }
        }
        
        public bool doesMessageAge {
            get {
                return this.doesMessageAgeField;
            }
            set {
                this.doesMessageAgeField = value;
            }
        }
        
        public int holdPeriodDays {
            get {
                return this.holdPeriodDaysField;
            }
            set {
                this.holdPeriodDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mailServerNetAddress {
            get {
                return this.mailServerNetAddressField;
            }
            set {
                this.mailServerNetAddressField = value;
            }
        }
        
        public VoiceMessagingMailServerProtocol mailServerProtocol {
            get {
                return this.mailServerProtocolField;
            }
            set {
                this.mailServerProtocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultDeliveryFromAddress {
            get {
                return this.defaultDeliveryFromAddressField;
            }
            set {
                this.defaultDeliveryFromAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultNotificationFromAddress {
            get {
                return this.defaultNotificationFromAddressField;
            }
            set {
                this.defaultNotificationFromAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultVoicePortalLockoutFromAddress {
            get {
                return this.defaultVoicePortalLockoutFromAddressField;
            }
            set {
                this.defaultVoicePortalLockoutFromAddressField = value;
            }
        }

        public bool useOutgoingMWIOnSMDI {
            get {
                return this.useOutgoingMWIOnSMDIField;
            }
            set {
                this.useOutgoingMWIOnSMDIField = value;
            }
        }

        public int mwiDelayInSeconds {
            get {
                return this.mwiDelayInSecondsField;
            }
            set {
                this.mwiDelayInSecondsField = value;
            }
        }

        public SystemVoicePortalScope voicePortalScope {
            get {
                return this.voicePortalScopeField;
            }
            set {
                this.voicePortalScopeField = value;
            }
        }

        public bool enterpriseVoicePortalLicensed {
            get {
                return this.enterpriseVoicePortalLicensedField;
            }
            set {
                this.enterpriseVoicePortalLicensedField = value;
            }
        }
        
        public bool networkWideMessaging {
            get {
                return this.networkWideMessagingField;
            }
            set {
                this.networkWideMessagingField = value;
            }
        }
        
        public bool useExternalRouting {
            get {
                return this.useExternalRoutingField;
            }
            set {
                this.useExternalRoutingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultExternalRoutingAddress {
            get {
                return this.defaultExternalRoutingAddressField;
            }
            set {
                this.defaultExternalRoutingAddressField = value;
            }
        }
        
        public bool vmOnlySystem {
            get {
                return this.vmOnlySystemField;
            }
            set {
                this.vmOnlySystemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessageSummaryUpdateGetResponse : OCIDataResponse {
        
        private bool sendSavedAndUrgentMWIOnNotificationField;
        
        private bool sendMessageSummaryUpdateOnRegisterField;
        
        private int minTimeBetweenMWIOnRegisterField;
        
        public bool sendSavedAndUrgentMWIOnNotification {
            get {
                return this.sendSavedAndUrgentMWIOnNotificationField;
            }
            set {
                this.sendSavedAndUrgentMWIOnNotificationField = value;
            }
        }
        
        public bool sendMessageSummaryUpdateOnRegister {
            get {
                return this.sendMessageSummaryUpdateOnRegisterField;
            }
            set {
                this.sendMessageSummaryUpdateOnRegisterField = value;
            }
        }
        
        public int minTimeBetweenMWIOnRegister {
            get {
                return this.minTimeBetweenMWIOnRegisterField;
            }
            set {
                this.minTimeBetweenMWIOnRegisterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderVoiceMessagingGroupGetVoicePortalBrandingResponse16 : OCIDataResponse {
        
        private VoiceMessagingBrandingSelection voicePortalGreetingSelectionField;
        
        private string voicePortalGreetingFileDescriptionField;
        
        private MediaFileType voicePortalGreetingMediaFileTypeField;

        private bool voicePortalGreetingMediaFileTypeFieldSpecified;

        private VoiceMessagingBrandingSelection voiceMessagingGreetingSelectionField;
        
        private string voiceMessagingGreetingFileDescriptionField;
        
        private MediaFileType voiceMessagingGreetingMediaFileTypeField;

        private bool voiceMessagingGreetingMediaFileTypeFieldSpecified;
        
        public VoiceMessagingBrandingSelection voicePortalGreetingSelection {
            get {
                return this.voicePortalGreetingSelectionField;
            }
            set {
                this.voicePortalGreetingSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string voicePortalGreetingFileDescription {
            get {
                return this.voicePortalGreetingFileDescriptionField;
            }
            set {
                this.voicePortalGreetingFileDescriptionField = value;
            }
        }
        
        public MediaFileType voicePortalGreetingMediaFileType {
            get {
                return this.voicePortalGreetingMediaFileTypeField;
            }
            set {
                this.voicePortalGreetingMediaFileTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voicePortalGreetingMediaFileTypeSpecified {
            get {
                return this.voicePortalGreetingMediaFileTypeFieldSpecified;
            }
            set {
                this.voicePortalGreetingMediaFileTypeFieldSpecified = value;
            }
        }
        
        public VoiceMessagingBrandingSelection voiceMessagingGreetingSelection {
            get {
                return this.voiceMessagingGreetingSelectionField;
            }
            set {
                this.voiceMessagingGreetingSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string voiceMessagingGreetingFileDescription {
            get {
                return this.voiceMessagingGreetingFileDescriptionField;
            }
            set {
                this.voiceMessagingGreetingFileDescriptionField = value;
            }
        }
        
        public MediaFileType voiceMessagingGreetingMediaFileType {
            get {
                return this.voiceMessagingGreetingMediaFileTypeField;
            }
            set {
                this.voiceMessagingGreetingMediaFileTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voiceMessagingGreetingMediaFileTypeSpecified {
            get {
                return this.voiceMessagingGreetingMediaFileTypeFieldSpecified;
            }
            set {
                this.voiceMessagingGreetingMediaFileTypeFieldSpecified = value;
            }
        }
    }
}
