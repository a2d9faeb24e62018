namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// User Call Processing Get Policy response.
    /// The response contains the Call Processing policies. 
    /// The Group CLID Policy element can be set to &quot;Unrestricted&quot;, &quot;Override CLID Restriction&quot; or &quot;Use Configurable CLIDs&quot;. 
    /// For details on the semantics for these values, see the Group CLID Management API's definition.The Emergency Group CLID Policy element can be set to &quot;Unrestricted&quot;, &quot;Override CLID Restriction&quot; or &quot;Use Configurable CLIDs&quot;.
    /// For details on the semantics for these values, see the Group CLID Management API's definition.The &lt;supportedMediaSetName&gt; overrides the &lt;mediaPolicySelection&gt; setting configured in 
    /// &lt;UserMediaGetRequest&gt;.
    /// For Release 21.0, the elements: &lt;maxFindMeFollowMeDepth&gt;, &lt;maxRedirectionDepth&gt;, &lt;maxConcurrentFindMeFollowMeInvocations&gt;, 
    /// &lt;allowAlternateNumbersForRedirectingIdentity&gt;, &lt;useGroupName&gt; and &lt;blockCallingNameForExternalCalls&gt; are only returned in AS data mode.
    /// Replaced by: UserCallProcessingGetPolicyResponse19 in AS data mode
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallProcessingGetPolicyResponse17 : OCIDataResponse {
        
        private bool useUserCLIDSettingField;
        
        private bool useUserMediaSettingField;
        
        private bool useUserCallLimitsSettingField;
        
        private bool useMaxSimultaneousCallsField;
        
        private int maxSimultaneousCallsField;
        
        private bool useMaxSimultaneousVideoCallsField;
        
        private int maxSimultaneousVideoCallsField;
        
        private bool useMaxCallTimeForAnsweredCallsField;
        
        private int maxCallTimeForAnsweredCallsMinutesField;
        
        private bool useMaxCallTimeForUnansweredCallsField;
        
        private int maxCallTimeForUnansweredCallsMinutesField;
        
        private MediaPolicySelection mediaPolicySelectionField;
        
        private string supportedMediaSetNameField;
        
        private bool useMaxConcurrentRedirectedCallsField;
        
        private int maxConcurrentRedirectedCallsField;
        
        private bool useMaxFindMeFollowMeDepthField;
        
        private int maxFindMeFollowMeDepthField;
        
        private int maxRedirectionDepthField;
        
        private bool useMaxConcurrentFindMeFollowMeInvocationsField;
        
        private int maxConcurrentFindMeFollowMeInvocationsField;
        
        private GroupCLIDPolicy clidPolicyField;
        
        private GroupCLIDPolicy emergencyClidPolicyField;
        
        private bool allowAlternateNumbersForRedirectingIdentityField;
        
        private bool useGroupNameField;
        
        private bool blockCallingNameForExternalCallsField;
        
        public bool useUserCLIDSetting {
            get {
                return this.useUserCLIDSettingField;
            }
            set {
                this.useUserCLIDSettingField = value;
            }
        }
        
        public bool useUserMediaSetting {
            get {
                return this.useUserMediaSettingField;
            }
            set {
                this.useUserMediaSettingField = value;
            }
        }
        
        public bool useUserCallLimitsSetting {
            get {
                return this.useUserCallLimitsSettingField;
            }
            set {
                this.useUserCallLimitsSettingField = value;
            }
        }
        
        public bool useMaxSimultaneousCalls {
            get {
                return this.useMaxSimultaneousCallsField;
            }
            set {
                this.useMaxSimultaneousCallsField = value;
            }
        }
        
        public int maxSimultaneousCalls {
            get {
                return this.maxSimultaneousCallsField;
            }
            set {
                this.maxSimultaneousCallsField = value;
            }
        }
        
        public bool useMaxSimultaneousVideoCalls {
            get {
                return this.useMaxSimultaneousVideoCallsField;
            }
            set {
                this.useMaxSimultaneousVideoCallsField = value;
            }
        }
        
        public int maxSimultaneousVideoCalls {
            get {
                return this.maxSimultaneousVideoCallsField;
            }
            set {
                this.maxSimultaneousVideoCallsField = value;
            }
        }
        
        public bool useMaxCallTimeForAnsweredCalls {
            get {
                return this.useMaxCallTimeForAnsweredCallsField;
            }
            set {
                this.useMaxCallTimeForAnsweredCallsField = value;
            }
        }
        
        public int maxCallTimeForAnsweredCallsMinutes {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesField = value;
            }
        }
        
        public bool useMaxCallTimeForUnansweredCalls {
            get {
                return this.useMaxCallTimeForUnansweredCallsField;
            }
            set {
                this.useMaxCallTimeForUnansweredCallsField = value;
            }
        }
        
        public int maxCallTimeForUnansweredCallsMinutes {
            get {
                return this.maxCallTimeForUnansweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForUnansweredCallsMinutesField = value;
            }
        }
        
        public MediaPolicySelection mediaPolicySelection {
            get {
                return this.mediaPolicySelectionField;
            }
            set {
                this.mediaPolicySelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string supportedMediaSetName {
            get {
                return this.supportedMediaSetNameField;
            }
            set {
                this.supportedMediaSetNameField = value;
            }
        }
        
        public bool useMaxConcurrentRedirectedCalls {
            get {
                return this.useMaxConcurrentRedirectedCallsField;
            }
            set {
                this.useMaxConcurrentRedirectedCallsField = value;
            }
        }
        
        public int maxConcurrentRedirectedCalls {
            get {
                return this.maxConcurrentRedirectedCallsField;
            }
            set {
                this.maxConcurrentRedirectedCallsField = value;
            }
        }
        
        public bool useMaxFindMeFollowMeDepth {
            get {
                return this.useMaxFindMeFollowMeDepthField;
            }
            set {
                this.useMaxFindMeFollowMeDepthField = value;
            }
        }
        
        public int maxFindMeFollowMeDepth {
            get {
                return this.maxFindMeFollowMeDepthField;
            }
            set {
                this.maxFindMeFollowMeDepthField = value;
            }
        }
        
        public int maxRedirectionDepth {
            get {
                return this.maxRedirectionDepthField;
            }
            set {
                this.maxRedirectionDepthField = value;
            }
        }
        
        public bool useMaxConcurrentFindMeFollowMeInvocations {
            get {
                return this.useMaxConcurrentFindMeFollowMeInvocationsField;
            }
            set {
                this.useMaxConcurrentFindMeFollowMeInvocationsField = value;
            }
        }
        
        public int maxConcurrentFindMeFollowMeInvocations {
            get {
                return this.maxConcurrentFindMeFollowMeInvocationsField;
            }
            set {
                this.maxConcurrentFindMeFollowMeInvocationsField = value;
            }
        }
        
        public GroupCLIDPolicy clidPolicy {
            get {
                return this.clidPolicyField;
            }
            set {
                this.clidPolicyField = value;
            }
        }
        
        public GroupCLIDPolicy emergencyClidPolicy {
            get {
                return this.emergencyClidPolicyField;
            }
            set {
                this.emergencyClidPolicyField = value;
            }
        }
        
        public bool allowAlternateNumbersForRedirectingIdentity {
            get {
                return this.allowAlternateNumbersForRedirectingIdentityField;
            }
            set {
                this.allowAlternateNumbersForRedirectingIdentityField = value;
            }
        }
        
        public bool useGroupName {
            get {
                return this.useGroupNameField;
            }
            set {
                this.useGroupNameField = value;
            }
        }
        
        public bool blockCallingNameForExternalCalls {
            get {
                return this.blockCallingNameForExternalCallsField;
            }
            set {
                this.blockCallingNameForExternalCallsField = value;
            }
        }
    }

    /// <summary>
    /// Contains the busy lamp field configuration for a monitoring user.
    /// Replaced by   UserBusyLampFieldGetResponse17sp1 in AS data mode.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserBusyLampFieldGetResponse : OCIDataResponse {
        
        private string listURIField;
        
        private OCITable monitoredUserTableField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string listURI {
            get {
                return this.listURIField;
            }
            set {
                this.listURIField = value;
            }
        }
        
        public OCITable monitoredUserTable {
            get {
                return this.monitoredUserTableField;
            }
            set {
                this.monitoredUserTableField = value;
            }
        }
    }

    /// <summary>
    /// System Voice Messaging Group Get Voice Portal Menus response.
    /// Contains the menu keys for the voice portal menu.
    /// Added the following elements: &lt;callForwardingOptionsMenuKeys&gt;, &lt;changeCallForwardingDestinationMenuKeys&gt;.
    /// Replaced by: SystemVoiceMessagingGroupGetVoicePortalMenusResponse15 in AS data mode.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14 : OCIDataResponse {
        
        private bool useVoicePortalCustomizationField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14VoicePortalMainMenuKeys voicePortalMainMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14VoiceMessagingMenuKeys voiceMessagingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14PersonalizedNameMenuKeys personalizedNameMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14VoicePortalCallingMenuKeys voicePortalCallingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14HotelingMenuKeys hotelingMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14PasscodeMenuKeys passcodeMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14PlayMessagesMenuKeys playMessagesMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14PlayMessageMenuKeys playMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ReplyMessageMenuKeys replyMessageMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14SendToDistributionListMenuKeys sendToDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14SelectDistributionListMenuKeys selectDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14SendToPersonMenuKeys sendToPersonMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14VoicePortalLoginMenuKeys voicePortalLoginMenuKeysField;
        
        private SystemVoiceMessagingGroupGetVoicePortalMenusResponse14FaxMessagingMenuKeys faxMessagingMenuKeysField;
        
        public bool useVoicePortalCustomization {
            get {
                return this.useVoicePortalCustomizationField;
            }
            set {
                this.useVoicePortalCustomizationField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14VoicePortalMainMenuKeys voicePortalMainMenuKeys {
            get {
                return this.voicePortalMainMenuKeysField;
            }
            set {
                this.voicePortalMainMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14VoiceMessagingMenuKeys voiceMessagingMenuKeys {
            get {
                return this.voiceMessagingMenuKeysField;
            }
            set {
                this.voiceMessagingMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ChangeBusyOrNoAnswerGreetingMenuKeys changeBusyOrNoAnswerGreetingMenuKeys {
            get {
                return this.changeBusyOrNoAnswerGreetingMenuKeysField;
            }
            set {
                this.changeBusyOrNoAnswerGreetingMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14RecordNewGreetingOrPersonalizedNameMenuKeys recordNewGreetingOrPersonalizedNameMenuKeys {
            get {
                return this.recordNewGreetingOrPersonalizedNameMenuKeysField;
            }
            set {
                this.recordNewGreetingOrPersonalizedNameMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14DeleteAllMessagesMenuKeys deleteAllMessagesMenuKeys {
            get {
                return this.deleteAllMessagesMenuKeysField;
            }
            set {
                this.deleteAllMessagesMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14CommPilotExpressProfileMenuKeys commPilotExpressProfileMenuKeys {
            get {
                return this.commPilotExpressProfileMenuKeysField;
            }
            set {
                this.commPilotExpressProfileMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14PersonalizedNameMenuKeys personalizedNameMenuKeys {
            get {
                return this.personalizedNameMenuKeysField;
            }
            set {
                this.personalizedNameMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14CallForwardingOptionsMenuKeys callForwardingOptionsMenuKeys {
            get {
                return this.callForwardingOptionsMenuKeysField;
            }
            set {
                this.callForwardingOptionsMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ChangeCallForwardingDestinationMenuKeys changeCallForwardingDestinationMenuKeys {
            get {
                return this.changeCallForwardingDestinationMenuKeysField;
            }
            set {
                this.changeCallForwardingDestinationMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14VoicePortalCallingMenuKeys voicePortalCallingMenuKeys {
            get {
                return this.voicePortalCallingMenuKeysField;
            }
            set {
                this.voicePortalCallingMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14HotelingMenuKeys hotelingMenuKeys {
            get {
                return this.hotelingMenuKeysField;
            }
            set {
                this.hotelingMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14PasscodeMenuKeys passcodeMenuKeys {
            get {
                return this.passcodeMenuKeysField;
            }
            set {
                this.passcodeMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14PlayMessagesMenuKeys playMessagesMenuKeys {
            get {
                return this.playMessagesMenuKeysField;
            }
            set {
                this.playMessagesMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14PlayMessageMenuKeys playMessageMenuKeys {
            get {
                return this.playMessageMenuKeysField;
            }
            set {
                this.playMessageMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14AdditionalMessageOptionsMenuKeys additionalMessageOptionsMenuKeys {
            get {
                return this.additionalMessageOptionsMenuKeysField;
            }
            set {
                this.additionalMessageOptionsMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ForwardOrComposeMessageMenuKeys forwardOrComposeMessageMenuKeys {
            get {
                return this.forwardOrComposeMessageMenuKeysField;
            }
            set {
                this.forwardOrComposeMessageMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ReplyMessageMenuKeys replyMessageMenuKeys {
            get {
                return this.replyMessageMenuKeysField;
            }
            set {
                this.replyMessageMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14SendToDistributionListMenuKeys sendToDistributionListMenuKeys {
            get {
                return this.sendToDistributionListMenuKeysField;
            }
            set {
                this.sendToDistributionListMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14SelectDistributionListMenuKeys selectDistributionListMenuKeys {
            get {
                return this.selectDistributionListMenuKeysField;
            }
            set {
                this.selectDistributionListMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ReviewSelectedDistributionListMenuKeys reviewSelectedDistributionListMenuKeys {
            get {
                return this.reviewSelectedDistributionListMenuKeysField;
            }
            set {
                this.reviewSelectedDistributionListMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14SendMessageToSelectedDistributionListMenuKeys sendMessageToSelectedDistributionListMenuKeys {
            get {
                return this.sendMessageToSelectedDistributionListMenuKeysField;
            }
            set {
                this.sendMessageToSelectedDistributionListMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14SendToAllGroupMembersMenuKeys sendToAllGroupMembersMenuKeys {
            get {
                return this.sendToAllGroupMembersMenuKeysField;
            }
            set {
                this.sendToAllGroupMembersMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14SendToPersonMenuKeys sendToPersonMenuKeys {
            get {
                return this.sendToPersonMenuKeysField;
            }
            set {
                this.sendToPersonMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ChangeCurrentIntroductionOrMessageOrReplyMenuKeys changeCurrentIntroductionOrMessageOrReplyMenuKeys {
            get {
                return this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField;
            }
            set {
                this.changeCurrentIntroductionOrMessageOrReplyMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14VoicePortalLoginMenuKeys voicePortalLoginMenuKeys {
            get {
                return this.voicePortalLoginMenuKeysField;
            }
            set {
                this.voicePortalLoginMenuKeysField = value;
            }
        }
        
        public SystemVoiceMessagingGroupGetVoicePortalMenusResponse14FaxMessagingMenuKeys faxMessagingMenuKeys {
            get {
                return this.faxMessagingMenuKeysField;
            }
            set {
                this.faxMessagingMenuKeysField = value;
            }
        }
    }

    /// <summary>
    /// Contains the menu keys for the voice portal main menu.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14VoicePortalMainMenuKeys {
        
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

    /// <summary>
    /// Contains the menu keys for the voice portal - voice messaging menu.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14VoiceMessagingMenuKeys {
        
        private string playMessagesField;
        
        private string changeBusyGreetingField;
        
        private string changeNoAnswerGreetingField;
        
        private string composeMessageField;
        
        private string deleteAllMessagesField;
        
        private string passcodeField;
        
        private string personalizedNameField;
        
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

    /// <summary>
    /// Contains the menu keys for the voice portal - change busy / no answer greeting menu.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14ChangeBusyOrNoAnswerGreetingMenuKeys {
        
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

    /// <summary>
    /// Contains the menu keys for the voice portal - personalize name / record new greetings menu.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14RecordNewGreetingOrPersonalizedNameMenuKeys {
        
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

    /// <summary>
    /// Contains the menu keys for the voice portal - delete all messages menu.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14DeleteAllMessagesMenuKeys {
        
        private string confirmDeletionField;
        
        private string cancelDeletionField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string confirmDeletion {
            get {
                return this.confirmDeletionField;
            }
            set {
                this.confirmDeletionField = value;
            }
        }
        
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

    /// <summary>
    /// Contains the menu keys for the voice portal - CommPilot Express Profile menu.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse14CommPilotExpressProfileMenuKeys {
        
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
}
