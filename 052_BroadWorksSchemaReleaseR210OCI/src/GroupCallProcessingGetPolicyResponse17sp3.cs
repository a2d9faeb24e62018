namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallProcessingGetPolicyResponse17sp3 : OCIDataResponse {
        
        private bool useGroupCLIDSettingField;
        
        private bool useGroupMediaSettingField;
        
        private bool useGroupCallLimitsSettingField;
        
        private bool useGroupTranslationRoutingSettingField;
        
        private bool useGroupDCLIDSettingField;
        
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
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryField;

        private bool overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified;

        private bool useEnterpriseCLIDForPrivateCallCategoryField;

        private bool useEnterpriseCLIDForPrivateCallCategoryFieldSpecified;

        private bool enableEnterpriseExtensionDialingField;
        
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
        
        private bool enableDialableCallerIDField;
        
        public bool useGroupCLIDSetting {
            get {
                return this.useGroupCLIDSettingField;
            }
            set {
                this.useGroupCLIDSettingField = value;
            }
        }
        
        public bool useGroupMediaSetting {
            get {
                return this.useGroupMediaSettingField;
            }
            set {
                this.useGroupMediaSettingField = value;
            }
        }
        
        public bool useGroupCallLimitsSetting {
            get {
                return this.useGroupCallLimitsSettingField;
            }
            set {
                this.useGroupCallLimitsSettingField = value;
            }
        }
        
        public bool useGroupTranslationRoutingSetting {
            get {
                return this.useGroupTranslationRoutingSettingField;
            }
            set {
                this.useGroupTranslationRoutingSettingField = value;
            }
        }
        
        public bool useGroupDCLIDSetting {
            get {
                return this.useGroupDCLIDSettingField;
            }
            set {
                this.useGroupDCLIDSettingField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overrideCLIDRestrictionForPrivateCallCategorySpecified {
            get {
                return this.overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified;
            }
            set {
                this.overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useEnterpriseCLIDForPrivateCallCategorySpecified {
            get {
                return this.useEnterpriseCLIDForPrivateCallCategoryFieldSpecified;
            }
            set {
                this.useEnterpriseCLIDForPrivateCallCategoryFieldSpecified = value;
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
