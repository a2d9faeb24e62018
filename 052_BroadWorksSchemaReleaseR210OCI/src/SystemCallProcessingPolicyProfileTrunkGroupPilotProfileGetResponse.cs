namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallProcessingPolicyProfileTrunkGroupPilotProfileGetResponse : OCIDataResponse {
        
        private bool useCLIDPolicyField;
        
        private GroupCLIDPolicy clidPolicyField;
        
        private GroupCLIDPolicy emergencyClidPolicyField;
        
        private bool allowAlternateNumbersForRedirectingIdentityField;
        
        private bool useGroupNameField;
        
        private bool blockCallingNameForExternalCallsField;
        
        private bool allowConfigurableCLIDForRedirectingIdentityField;
        
        private bool allowDepartmentCLIDNameOverrideField;
        
        private EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicyField;
        
        private EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicyField;
        
        private ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicyField;
        
        private bool useMediaPolicyField;
        
        private MediaPolicySelection mediaPolicySelectionField;
        
        private string supportedMediaSetNameField;
        
        private bool useCallLimitsPolicyField;
        
        private bool useMaxSimultaneousCallsField;
        
        private int maxSimultaneousCallsField;
        
        private bool useMaxSimultaneousVideoCallsField;
        
        private int maxSimultaneousVideoCallsField;
        
        private bool useMaxCallTimeForAnsweredCallsField;
        
        private int maxCallTimeForAnsweredCallsMinutesField;
        
        private bool useMaxCallTimeForUnansweredCallsField;
        
        private int maxCallTimeForUnansweredCallsMinutesField;
        
        private bool useMaxConcurrentRedirectedCallsField;

        private int maxConcurrentRedirectedCallsField;

        private bool useMaxConcurrentFindMeFollowMeInvocationsField;
        
        private int maxConcurrentFindMeFollowMeInvocationsField;
        
        private bool useMaxFindMeFollowMeDepthField;
        
        private int maxFindMeFollowMeDepthField;
        
        private int maxRedirectionDepthField;
        
        private bool useTranslationRoutingPolicyField;
        
        private NetworkUsageSelection networkUsageSelectionField;
        
        private bool enableEnterpriseExtensionDialingField;
        
        private bool enforceGroupCallingLineIdentityRestrictionField;

        private bool enforceEnterpriseCallingLineIdentityRestrictionField;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryField;
        
        private bool useEnterpriseCLIDForPrivateCallCategoryField;

        private bool useIncomingCLIDPolicyField;

        private bool enableDialableCallerIDField;

        /// <remarks/>
        public bool useCLIDPolicy {
            get {
                return this.useCLIDPolicyField;
            }
            set {
                this.useCLIDPolicyField = value;
            }
        }
        
        /// <remarks/>
        public GroupCLIDPolicy clidPolicy {
            get {
                return this.clidPolicyField;
            }
            set {
                this.clidPolicyField = value;
            }
        }
        
        /// <remarks/>
        public GroupCLIDPolicy emergencyClidPolicy {
            get {
                return this.emergencyClidPolicyField;
            }
            set {
                this.emergencyClidPolicyField = value;
            }
        }
        
        /// <remarks/>
        public bool allowAlternateNumbersForRedirectingIdentity {
            get {
                return this.allowAlternateNumbersForRedirectingIdentityField;
            }
            set {
                this.allowAlternateNumbersForRedirectingIdentityField = value;
            }
        }
        
        /// <remarks/>
        public bool useGroupName {
            get {
                return this.useGroupNameField;
            }
            set {
                this.useGroupNameField = value;
            }
        }
        
        /// <remarks/>
        public bool blockCallingNameForExternalCalls {
            get {
                return this.blockCallingNameForExternalCallsField;
            }
            set {
                this.blockCallingNameForExternalCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool allowConfigurableCLIDForRedirectingIdentity {
            get {
                return this.allowConfigurableCLIDForRedirectingIdentityField;
            }
            set {
                this.allowConfigurableCLIDForRedirectingIdentityField = value;
            }
        }
        
        /// <remarks/>
        public bool allowDepartmentCLIDNameOverride {
            get {
                return this.allowDepartmentCLIDNameOverrideField;
            }
            set {
                this.allowDepartmentCLIDNameOverrideField = value;
            }
        }
        
        /// <remarks/>
        public EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicy {
            get {
                return this.enterpriseCallsCLIDPolicyField;
            }
            set {
                this.enterpriseCallsCLIDPolicyField = value;
            }
        }
        
        /// <remarks/>
        public EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicy {
            get {
                return this.enterpriseGroupCallsCLIDPolicyField;
            }
            set {
                this.enterpriseGroupCallsCLIDPolicyField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicy {
            get {
                return this.serviceProviderGroupCallsCLIDPolicyField;
            }
            set {
                this.serviceProviderGroupCallsCLIDPolicyField = value;
            }
        }
        
        /// <remarks/>
        public bool useMediaPolicy {
            get {
                return this.useMediaPolicyField;
            }
            set {
                this.useMediaPolicyField = value;
            }
        }
        
        /// <remarks/>
        public MediaPolicySelection mediaPolicySelection {
            get {
                return this.mediaPolicySelectionField;
            }
            set {
                this.mediaPolicySelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string supportedMediaSetName {
            get {
                return this.supportedMediaSetNameField;
            }
            set {
                this.supportedMediaSetNameField = value;
            }
        }
        
        /// <remarks/>
        public bool useCallLimitsPolicy {
            get {
                return this.useCallLimitsPolicyField;
            }
            set {
                this.useCallLimitsPolicyField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxSimultaneousCalls {
            get {
                return this.useMaxSimultaneousCallsField;
            }
            set {
                this.useMaxSimultaneousCallsField = value;
            }
        }
        
        /// <remarks/>
        public int maxSimultaneousCalls {
            get {
                return this.maxSimultaneousCallsField;
            }
            set {
                this.maxSimultaneousCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxSimultaneousVideoCalls {
            get {
                return this.useMaxSimultaneousVideoCallsField;
            }
            set {
                this.useMaxSimultaneousVideoCallsField = value;
            }
        }
        
        /// <remarks/>
        public int maxSimultaneousVideoCalls {
            get {
                return this.maxSimultaneousVideoCallsField;
            }
            set {
                this.maxSimultaneousVideoCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxCallTimeForAnsweredCalls {
            get {
                return this.useMaxCallTimeForAnsweredCallsField;
            }
            set {
                this.useMaxCallTimeForAnsweredCallsField = value;
            }
        }
        
        /// <remarks/>
        public int maxCallTimeForAnsweredCallsMinutes {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxCallTimeForUnansweredCalls {
            get {
                return this.useMaxCallTimeForUnansweredCallsField;
            }
            set {
                this.useMaxCallTimeForUnansweredCallsField = value;
            }
        }
        
        /// <remarks/>
        public int maxCallTimeForUnansweredCallsMinutes {
            get {
                return this.maxCallTimeForUnansweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForUnansweredCallsMinutesField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxConcurrentRedirectedCalls {
            get {
                return this.useMaxConcurrentRedirectedCallsField;
            }
            set {
                this.useMaxConcurrentRedirectedCallsField = value;
            }
        }

        /// <remarks/>
        public int maxConcurrentRedirectedCalls {
            get {
                return this.maxConcurrentRedirectedCallsField;
            }
            set {
                this.maxConcurrentRedirectedCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxConcurrentFindMeFollowMeInvocations {
            get {
                return this.useMaxConcurrentFindMeFollowMeInvocationsField;
            }
            set {
                this.useMaxConcurrentFindMeFollowMeInvocationsField = value;
            }
        }
        
        /// <remarks/>
        public int maxConcurrentFindMeFollowMeInvocations {
            get {
                return this.maxConcurrentFindMeFollowMeInvocationsField;
            }
            set {
                this.maxConcurrentFindMeFollowMeInvocationsField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxFindMeFollowMeDepth {
            get {
                return this.useMaxFindMeFollowMeDepthField;
            }
            set {
                this.useMaxFindMeFollowMeDepthField = value;
            }
        }
        
        /// <remarks/>
        public int maxFindMeFollowMeDepth {
            get {
                return this.maxFindMeFollowMeDepthField;
            }
            set {
                this.maxFindMeFollowMeDepthField = value;
            }
        }
        
        /// <remarks/>
        public int maxRedirectionDepth {
            get {
                return this.maxRedirectionDepthField;
            }
            set {
                this.maxRedirectionDepthField = value;
            }
        }
        
        /// <remarks/>
        public bool useTranslationRoutingPolicy {
            get {
                return this.useTranslationRoutingPolicyField;
            }
            set {
                this.useTranslationRoutingPolicyField = value;
            }
        }
        
        /// <remarks/>
        public NetworkUsageSelection networkUsageSelection {
            get {
                return this.networkUsageSelectionField;
            }
            set {
                this.networkUsageSelectionField = value;
            }
        }
        
        /// <remarks/>
        public bool enableEnterpriseExtensionDialing {
            get {
                return this.enableEnterpriseExtensionDialingField;
            }
            set {
                this.enableEnterpriseExtensionDialingField = value;
            }
        }
        
        /// <remarks/>
        public bool enforceGroupCallingLineIdentityRestriction {
            get {
                return this.enforceGroupCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceGroupCallingLineIdentityRestrictionField = value;
            }
        }

        /// <remarks/>
        public bool enforceEnterpriseCallingLineIdentityRestriction {
            get {
                return this.enforceEnterpriseCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceEnterpriseCallingLineIdentityRestrictionField = value;
            }
        }
        
        /// <remarks/>
        public bool allowEnterpriseGroupCallTypingForPrivateDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField = value;
            }
        }
        
        /// <remarks/>
        public bool allowEnterpriseGroupCallTypingForPublicDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanField = value;
            }
        }
        
        /// <remarks/>
        public bool overrideCLIDRestrictionForPrivateCallCategory {
            get {
                return this.overrideCLIDRestrictionForPrivateCallCategoryField;
            }
            set {
                this.overrideCLIDRestrictionForPrivateCallCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool useEnterpriseCLIDForPrivateCallCategory {
            get {
                return this.useEnterpriseCLIDForPrivateCallCategoryField;
            }
            set {
                this.useEnterpriseCLIDForPrivateCallCategoryField = value;
            }
        }

        /// <remarks/>
        public bool useIncomingCLIDPolicy {
            get {
                return this.useIncomingCLIDPolicyField;
            }
            set {
                this.useIncomingCLIDPolicyField = value;
            }
        }

        /// <remarks/>
        public bool enableDialableCallerID {
            get {
                return this.enableDialableCallerIDField;
            }
            set {
                this.enableDialableCallerIDField = value;
            }
        }
    }

}
