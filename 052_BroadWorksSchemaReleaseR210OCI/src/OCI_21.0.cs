namespace BroadWorksSchema.Release.R21_0.OCI {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCommunicationBarringProfileGetResponse : OCIDataResponse {
        
        private string descriptionField;
        
        private CommunicationBarringOriginatingAction15sp2 originatingDefaultActionField;
        
        private string originatingDefaultTreatmentIdField;
        
        private string originatingDefaultTransferNumberField;
        
        private CommunicationBarringOriginatingRule15sp2[] originatingRuleField;
        
        private CommunicationBarringRedirectingAction15sp2 redirectingDefaultActionField;
        
        private CommunicationBarringRedirectingRule15sp2[] redirectingRuleField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public CommunicationBarringOriginatingAction15sp2 originatingDefaultAction {
            get {
                return this.originatingDefaultActionField;
            }
            set {
                this.originatingDefaultActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string originatingDefaultTreatmentId {
            get {
                return this.originatingDefaultTreatmentIdField;
            }
            set {
                this.originatingDefaultTreatmentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string originatingDefaultTransferNumber {
            get {
                return this.originatingDefaultTransferNumberField;
            }
            set {
                this.originatingDefaultTransferNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("originatingRule")]
        public CommunicationBarringOriginatingRule15sp2[] originatingRule {
            get {
                return this.originatingRuleField;
            }
            set {
                this.originatingRuleField = value;
            }
        }
        
        public CommunicationBarringRedirectingAction15sp2 redirectingDefaultAction {
            get {
                return this.redirectingDefaultActionField;
            }
            set {
                this.redirectingDefaultActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("redirectingRule")]
        public CommunicationBarringRedirectingRule15sp2[] redirectingRule {
            get {
                return this.redirectingRuleField;
            }
            set {
                this.redirectingRuleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallProcessingGetPolicyResponse15sp2 : OCIDataResponse {
        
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
        
        private NetworkUsageSelection networkUsageSelectionField;
        
        private bool enforceGroupCallingLineIdentityRestrictionField;
        
        private bool enforceEnterpriseCallingLineIdentityRestrictionField;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryField;
        
        private bool useEnterpriseCLIDForPrivateCallCategoryField;
        
        private bool enableEnterpriseExtensionDialingField;
        
        private string conferenceURIField;
        
        private int maxConferencePartiesField;
        
        private bool useMaxConcurrentRedirectedCallsField;
        
        private int maxConcurrentRedirectedCallsField;
        
        private bool useMaxFindMeFollowMeDepthField;
        
        private int maxFindMeFollowMeDepthField;
        
        private int maxRedirectionDepthField;
        
        private bool useMaxConcurrentFindMeFollowMeInvocationsField;
        
        private int maxConcurrentFindMeFollowMeInvocationsField;
        
        private CLIDPolicy clidPolicyField;
        
        private CLIDPolicy emergencyClidPolicyField;
        
        private bool allowAlternateNumbersForRedirectingIdentityField;
        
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
        
        public NetworkUsageSelection networkUsageSelection {
            get {
                return this.networkUsageSelectionField;
            }
            set {
                this.networkUsageSelectionField = value;
            }
        }
        
        public bool enforceGroupCallingLineIdentityRestriction {
            get {
                return this.enforceGroupCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceGroupCallingLineIdentityRestrictionField = value;
            }
        }
        
        public bool enforceEnterpriseCallingLineIdentityRestriction {
            get {
                return this.enforceEnterpriseCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceEnterpriseCallingLineIdentityRestrictionField = value;
            }
        }
        
        public bool allowEnterpriseGroupCallTypingForPrivateDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField = value;
            }
        }
        
        public bool allowEnterpriseGroupCallTypingForPublicDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanField = value;
            }
        }
        
        public bool overrideCLIDRestrictionForPrivateCallCategory {
            get {
                return this.overrideCLIDRestrictionForPrivateCallCategoryField;
            }
            set {
                this.overrideCLIDRestrictionForPrivateCallCategoryField = value;
            }
        }
        
        public bool useEnterpriseCLIDForPrivateCallCategory {
            get {
                return this.useEnterpriseCLIDForPrivateCallCategoryField;
            }
            set {
                this.useEnterpriseCLIDForPrivateCallCategoryField = value;
            }
        }
        
        public bool enableEnterpriseExtensionDialing {
            get {
                return this.enableEnterpriseExtensionDialingField;
            }
            set {
                this.enableEnterpriseExtensionDialingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string conferenceURI {
            get {
                return this.conferenceURIField;
            }
            set {
                this.conferenceURIField = value;
            }
        }
        
        public int maxConferenceParties {
            get {
                return this.maxConferencePartiesField;
            }
            set {
                this.maxConferencePartiesField = value;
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
        
        public CLIDPolicy clidPolicy {
            get {
                return this.clidPolicyField;
            }
            set {
                this.clidPolicyField = value;
            }
        }
        
        public CLIDPolicy emergencyClidPolicy {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallProcessingGetPolicyResponse15 : OCIDataResponse {
        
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
        
        private NetworkUsageSelection networkUsageSelectionField;
        
        private bool enforceGroupCallingLineIdentityRestrictionField;
        
        private bool enforceEnterpriseCallingLineIdentityRestrictionField;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryField;
        
        private bool useEnterpriseCLIDForPrivateCallCategoryField;
        
        private bool enableEnterpriseExtensionDialingField;
        
        private string conferenceURIField;
        
        private int maxConferencePartiesField;
        
        private bool useMaxConcurrentRedirectedCallsField;
        
        private int maxConcurrentRedirectedCallsField;
        
        private bool useMaxFindMeFollowMeDepthField;
        
        private int maxFindMeFollowMeDepthField;
        
        private int maxRedirectionDepthField;
        
        private bool useMaxConcurrentFindMeFollowMeInvocationsField;
        
        private int maxConcurrentFindMeFollowMeInvocationsField;
        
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
        
        public NetworkUsageSelection networkUsageSelection {
            get {
                return this.networkUsageSelectionField;
            }
            set {
                this.networkUsageSelectionField = value;
            }
        }
        
        public bool enforceGroupCallingLineIdentityRestriction {
            get {
                return this.enforceGroupCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceGroupCallingLineIdentityRestrictionField = value;
            }
        }
        
        public bool enforceEnterpriseCallingLineIdentityRestriction {
            get {
                return this.enforceEnterpriseCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceEnterpriseCallingLineIdentityRestrictionField = value;
            }
        }
        
        public bool allowEnterpriseGroupCallTypingForPrivateDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField = value;
            }
        }
        
        public bool allowEnterpriseGroupCallTypingForPublicDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanField = value;
            }
        }
        
        public bool overrideCLIDRestrictionForPrivateCallCategory {
            get {
                return this.overrideCLIDRestrictionForPrivateCallCategoryField;
            }
            set {
                this.overrideCLIDRestrictionForPrivateCallCategoryField = value;
            }
        }
        
        public bool useEnterpriseCLIDForPrivateCallCategory {
            get {
                return this.useEnterpriseCLIDForPrivateCallCategoryField;
            }
            set {
                this.useEnterpriseCLIDForPrivateCallCategoryField = value;
            }
        }
        
        public bool enableEnterpriseExtensionDialing {
            get {
                return this.enableEnterpriseExtensionDialingField;
            }
            set {
                this.enableEnterpriseExtensionDialingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string conferenceURI {
            get {
                return this.conferenceURIField;
            }
            set {
                this.conferenceURIField = value;
            }
        }
        
        public int maxConferenceParties {
            get {
                return this.maxConferencePartiesField;
            }
            set {
                this.maxConferencePartiesField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallProcessingGetPolicyResponse14sp7 : OCIDataResponse {
        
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
        
        private NetworkUsageSelection networkUsageSelectionField;
        
        private bool enforceGroupCallingLineIdentityRestrictionField;
        
        private bool enforceEnterpriseCallingLineIdentityRestrictionField;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        
        private bool overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlanField;
        
        private bool enableEnterpriseExtensionDialingField;
        
        private string conferenceURIField;
        
        private int maxConferencePartiesField;
        
        private bool useMaxConcurrentRedirectedCallsField;
        
        private int maxConcurrentRedirectedCallsField;
        
        private bool useMaxFindMeFollowMeDepthField;
        
        private int maxFindMeFollowMeDepthField;
        
        private int maxRedirectionDepthField;
        
        private bool useMaxConcurrentFindMeFollowMeInvocationsField;
        
        private int maxConcurrentFindMeFollowMeInvocationsField;
        
        private CLIDPolicy clidPolicyField;
        
        private CLIDPolicy emergencyClidPolicyField;
        
        private bool allowAlternateNumbersForRedirectingIdentityField;
        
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
        
        public NetworkUsageSelection networkUsageSelection {
            get {
                return this.networkUsageSelectionField;
            }
            set {
                this.networkUsageSelectionField = value;
            }
        }
        
        public bool enforceGroupCallingLineIdentityRestriction {
            get {
                return this.enforceGroupCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceGroupCallingLineIdentityRestrictionField = value;
            }
        }
        
        public bool enforceEnterpriseCallingLineIdentityRestriction {
            get {
                return this.enforceEnterpriseCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceEnterpriseCallingLineIdentityRestrictionField = value;
            }
        }
        
        public bool allowEnterpriseGroupCallTypingForPrivateDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField = value;
            }
        }
        
        public bool allowEnterpriseGroupCallTypingForPublicDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanField = value;
            }
        }
        
        public bool overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlan {
            get {
                return this.overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlanField;
            }
            set {
                this.overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlanField = value;
            }
        }
        
        public bool enableEnterpriseExtensionDialing {
            get {
                return this.enableEnterpriseExtensionDialingField;
            }
            set {
                this.enableEnterpriseExtensionDialingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string conferenceURI {
            get {
                return this.conferenceURIField;
            }
            set {
                this.conferenceURIField = value;
            }
        }
        
        public int maxConferenceParties {
            get {
                return this.maxConferencePartiesField;
            }
            set {
                this.maxConferencePartiesField = value;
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
        
        public CLIDPolicy clidPolicy {
            get {
                return this.clidPolicyField;
            }
            set {
                this.clidPolicyField = value;
            }
        }
        
        public CLIDPolicy emergencyClidPolicy {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallCenterGetResponse14sp9 : OCIDataResponse {
        
        private string defaultFromAddressField;
        
        private int statisticsSamplingPeriodMinutesField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultFromAddress {
            get {
                return this.defaultFromAddressField;
            }
            set {
                this.defaultFromAddressField = value;
            }
        }
        
        public int statisticsSamplingPeriodMinutes {
            get {
                return this.statisticsSamplingPeriodMinutesField;
            }
            set {
                this.statisticsSamplingPeriodMinutesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemAutomaticCallbackGetResponse15 : OCIDataResponse {
        
        private int monitorMinutesField;
        
        private int maxMonitorsPerOriginatorField;
        
        private int maxCallbackRingsField;
        
        private int maxMonitorsPerTerminatorField;
        
        private int terminatorIdleGuardSecondsField;
        
        public int monitorMinutes {
            get {
                return this.monitorMinutesField;
            }
            set {
                this.monitorMinutesField = value;
            }
        }
        
        public int maxMonitorsPerOriginator {
            get {
                return this.maxMonitorsPerOriginatorField;
            }
            set {
                this.maxMonitorsPerOriginatorField = value;
            }
        }
        
        public int maxCallbackRings {
            get {
                return this.maxCallbackRingsField;
            }
            set {
                this.maxCallbackRingsField = value;
            }
        }
        
        public int maxMonitorsPerTerminator {
            get {
                return this.maxMonitorsPerTerminatorField;
            }
            set {
                this.maxMonitorsPerTerminatorField = value;
            }
        }
        
        public int terminatorIdleGuardSeconds {
            get {
                return this.terminatorIdleGuardSecondsField;
            }
            set {
                this.terminatorIdleGuardSecondsField = value;
            }
        }
    }
}
