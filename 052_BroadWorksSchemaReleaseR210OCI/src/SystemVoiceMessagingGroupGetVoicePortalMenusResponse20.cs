namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20 : OCIDataResponse {
        
        private bool useVoicePortalCustomizationField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20VoicePortalMainMenuKeys voicePortalMainMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20AnnouncementMenuKeys announcementMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20AnnouncementRecordingMenuKeys announcementRecordingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20GreetingsMenuKeys greetingsMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ConferenceGreetingMenuKeys conferenceGreetingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20VoiceMessagingMenuKeys voiceMessagingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PlayGreetingMenuKeys playGreetingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ChangeExtendedAwayGreetingMenuKeys changeExtendedAwayGreetingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PersonalizedNameMenuKeys personalizedNameMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20VoicePortalCallingMenuKeys voicePortalCallingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20HotelingMenuKeys hotelingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PasscodeMenuKeys passcodeMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PlayMessagesMenuKeys playMessagesMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PlayMessageMenuKeys playMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ReplyMessageMenuKeys replyMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20SendToDistributionListMenuKeys sendToDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20SelectDistributionListMenuKeys selectDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20SendToPersonMenuKeys sendToPersonMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20VoicePortalLoginMenuKeys voicePortalLoginMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20FaxMessagingMenuKeys faxMessagingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20MessageDepositMenuKeys messageDepositMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20DisableMessageDepositMenuKeys disableMessageDepositMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse20GreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeysField;
        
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
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20VoicePortalMainMenuKeys voicePortalMainMenuKeys {
            get {
                return this.voicePortalMainMenuKeysField;
            }
            set {
                this.voicePortalMainMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20AnnouncementMenuKeys announcementMenuKeys {
            get {
                return this.announcementMenuKeysField;
            }
            set {
                this.announcementMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20AnnouncementRecordingMenuKeys announcementRecordingMenuKeys {
            get {
                return this.announcementRecordingMenuKeysField;
            }
            set {
                this.announcementRecordingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20GreetingsMenuKeys greetingsMenuKeys {
            get {
                return this.greetingsMenuKeysField;
            }
            set {
                this.greetingsMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ConferenceGreetingMenuKeys conferenceGreetingMenuKeys {
            get {
                return this.conferenceGreetingMenuKeysField;
            }
            set {
                this.conferenceGreetingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20VoiceMessagingMenuKeys voiceMessagingMenuKeys {
            get {
                return this.voiceMessagingMenuKeysField;
            }
            set {
                this.voiceMessagingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PlayGreetingMenuKeys playGreetingMenuKeys {
            get {
                return this.playGreetingMenuKeysField;
            }
            set {
                this.playGreetingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeys {
            get {
                return this.changeBusyOrNoAnswerGreetingMenuKeysField;
            }
            set {
                this.changeBusyOrNoAnswerGreetingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ChangeExtendedAwayGreetingMenuKeys changeExtendedAwayGreetingMenuKeys {
            get {
                return this.changeExtendedAwayGreetingMenuKeysField;
            }
            set {
                this.changeExtendedAwayGreetingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeys {
            get {
                return this.recordNewGreetingOrPersonalizedNameMenuKeysField;
            }
            set {
                this.recordNewGreetingOrPersonalizedNameMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeys {
            get {
                return this.deleteAllMessagesMenuKeysField;
            }
            set {
                this.deleteAllMessagesMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeys {
            get {
                return this.commPilotExpressProfileMenuKeysField;
            }
            set {
                this.commPilotExpressProfileMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PersonalizedNameMenuKeys personalizedNameMenuKeys {
            get {
                return this.personalizedNameMenuKeysField;
            }
            set {
                this.personalizedNameMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeys {
            get {
                return this.callForwardingOptionsMenuKeysField;
            }
            set {
                this.callForwardingOptionsMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeys {
            get {
                return this.changeCallForwardingDestinationMenuKeysField;
            }
            set {
                this.changeCallForwardingDestinationMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20VoicePortalCallingMenuKeys voicePortalCallingMenuKeys {
            get {
                return this.voicePortalCallingMenuKeysField;
            }
            set {
                this.voicePortalCallingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20HotelingMenuKeys hotelingMenuKeys {
            get {
                return this.hotelingMenuKeysField;
            }
            set {
                this.hotelingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PasscodeMenuKeys passcodeMenuKeys {
            get {
                return this.passcodeMenuKeysField;
            }
            set {
                this.passcodeMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PlayMessagesMenuKeys playMessagesMenuKeys {
            get {
                return this.playMessagesMenuKeysField;
            }
            set {
                this.playMessagesMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PlayMessageMenuKeys playMessageMenuKeys {
            get {
                return this.playMessageMenuKeysField;
            }
            set {
                this.playMessageMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeys {
            get {
                return this.additionalMessageOptionsMenuKeysField;
            }
            set {
                this.additionalMessageOptionsMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeys {
            get {
                return this.forwardOrComposeMessageMenuKeysField;
            }
            set {
                this.forwardOrComposeMessageMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ReplyMessageMenuKeys replyMessageMenuKeys {
            get {
                return this.replyMessageMenuKeysField;
            }
            set {
                this.replyMessageMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20SendToDistributionListMenuKeys sendToDistributionListMenuKeys {
            get {
                return this.sendToDistributionListMenuKeysField;
            }
            set {
                this.sendToDistributionListMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20SelectDistributionListMenuKeys selectDistributionListMenuKeys {
            get {
                return this.selectDistributionListMenuKeysField;
            }
            set {
                this.selectDistributionListMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeys {
            get {
                return this.reviewSelectedDistributionListMenuKeysField;
            }
            set {
                this.reviewSelectedDistributionListMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeys {
            get {
                return this.sendMessageToSelectedDistributionListMenuKeysField;
            }
            set {
                this.sendMessageToSelectedDistributionListMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeys {
            get {
                return this.sendToAllGroupMembersMenuKeysField;
            }
            set {
                this.sendToAllGroupMembersMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20SendToPersonMenuKeys sendToPersonMenuKeys {
            get {
                return this.sendToPersonMenuKeysField;
            }
            set {
                this.sendToPersonMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeys {
            get {
                return this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField;
            }
            set {
                this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20VoicePortalLoginMenuKeys voicePortalLoginMenuKeys {
            get {
                return this.voicePortalLoginMenuKeysField;
            }
            set {
                this.voicePortalLoginMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20FaxMessagingMenuKeys faxMessagingMenuKeys {
            get {
                return this.faxMessagingMenuKeysField;
            }
            set {
                this.faxMessagingMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20MessageDepositMenuKeys messageDepositMenuKeys {
            get {
                return this.messageDepositMenuKeysField;
            }
            set {
                this.messageDepositMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20DisableMessageDepositMenuKeys disableMessageDepositMenuKeys {
            get {
                return this.disableMessageDepositMenuKeysField;
            }
            set {
                this.disableMessageDepositMenuKeysField = value;
            }
        }
        
        /// <remarks/>
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse20GreetingOnlyForwardingDestinationMenuKeys greetingOnlyForwardingDestinationMenuKeys {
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20VoicePortalMainMenuKeys {
        
        private string voiceMessagingField;
        
        private string commPilotExpressProfileField;
        
        private string greetingsField;
        
        private string callForwardingOptionsField;
        
        private string voicePortalCallingField;
        
        private string hotelingField;
        
        private string passcodeField;
        
        private string exitVoicePortalField;
        
        private string repeatMenuField;
        
        private string externalRoutingField;
        
        private string announcementField;
        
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
        public string greetings {
            get {
                return this.greetingsField;
            }
            set {
                this.greetingsField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string announcement {
            get {
                return this.announcementField;
            }
            set {
                this.announcementField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20AnnouncementMenuKeys {
        
        private string recordAudioField;
        
        private string recordAudioVideoField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordAudio {
            get {
                return this.recordAudioField;
            }
            set {
                this.recordAudioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordAudioVideo {
            get {
                return this.recordAudioVideoField;
            }
            set {
                this.recordAudioVideoField = value;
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20AnnouncementRecordingMenuKeys {
        
        private string acceptRecordingField;
        
        private string rejectRerecordField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        private string endField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string acceptRecording {
            get {
                return this.acceptRecordingField;
            }
            set {
                this.acceptRecordingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string rejectRerecord {
            get {
                return this.rejectRerecordField;
            }
            set {
                this.rejectRerecordField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string end {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20GreetingsMenuKeys {
        
        private string personalizedNameField;
        
        private string conferenceGreetingField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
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
        public string conferenceGreeting {
            get {
                return this.conferenceGreetingField;
            }
            set {
                this.conferenceGreetingField = value;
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20ConferenceGreetingMenuKeys {
        
        private string activateConfGreetingField;
        
        private string deactivateConfGreetingField;
        
        private string recordNewConfGreetingField;
        
        private string listenToCurrentConfGreetingField;
        
        private string returnToPreviousMenuField;
        
        private string repeatMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string activateConfGreeting {
            get {
                return this.activateConfGreetingField;
            }
            set {
                this.activateConfGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deactivateConfGreeting {
            get {
                return this.deactivateConfGreetingField;
            }
            set {
                this.deactivateConfGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string recordNewConfGreeting {
            get {
                return this.recordNewConfGreetingField;
            }
            set {
                this.recordNewConfGreetingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listenToCurrentConfGreeting {
            get {
                return this.listenToCurrentConfGreetingField;
            }
            set {
                this.listenToCurrentConfGreetingField = value;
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20VoiceMessagingMenuKeys {
        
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
    public partial class SystemVoiceMessagingGroupGetVoicePortalMenusResponse20PlayGreetingMenuKeys {
        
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
}
