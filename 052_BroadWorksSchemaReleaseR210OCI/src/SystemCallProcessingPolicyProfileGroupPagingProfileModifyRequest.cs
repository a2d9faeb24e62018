using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;


namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    

    /// <remarks/>
    [DesignerCategory("code")]
    [DebuggerStepThrough()]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [Serializable()]
    public partial class SystemCallProcessingPolicyProfileGroupPagingProfileModifyRequest : OCIRequest {
        
        private string callProcessingPolicyProfileNameField;
        
        private bool useCLIDPolicyField;
        
        private bool useCLIDPolicyFieldSpecified;
        
        private GroupCLIDPolicy clidPolicyField;
        
        private bool clidPolicyFieldSpecified;
        
        private bool useGroupNameField;
        
        private bool useGroupNameFieldSpecified;
        
        private bool blockCallingNameForExternalCallsField;
        
        private bool blockCallingNameForExternalCallsFieldSpecified;
        
        private bool allowConfigurableCLIDForRedirectingIdentityField;
        
        private bool allowConfigurableCLIDForRedirectingIdentityFieldSpecified;
        
        private bool allowDepartmentCLIDNameOverrideField;
        
        private bool allowDepartmentCLIDNameOverrideFieldSpecified;
        
        private EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicyField;
        
        private bool enterpriseCallsCLIDPolicyFieldSpecified;
        
        private EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicyField;
        
        private bool enterpriseGroupCallsCLIDPolicyFieldSpecified;
        
        private ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicyField;
        
        private bool serviceProviderGroupCallsCLIDPolicyFieldSpecified;
        
        private bool useCallLimitsPolicyField;
        
        private bool useCallLimitsPolicyFieldSpecified;
        
        private bool useMaxCallTimeForAnsweredCallsField;
        
        private bool useMaxCallTimeForAnsweredCallsFieldSpecified;
        
        private int maxCallTimeForAnsweredCallsMinutesField;
        
        private bool maxCallTimeForAnsweredCallsMinutesFieldSpecified;
        
        private bool useMaxCallTimeForUnansweredCallsField;
        
        private bool useMaxCallTimeForUnansweredCallsFieldSpecified;
        
        private int maxCallTimeForUnansweredCallsMinutesField;
        
        private bool maxCallTimeForUnansweredCallsMinutesFieldSpecified;
        
        private bool useMaxConcurrentRedirectedCallsField;
        
        private bool useMaxConcurrentRedirectedCallsFieldSpecified;
        
        private int maxConcurrentRedirectedCallsField;
        
        private bool maxConcurrentRedirectedCallsFieldSpecified;
        
        private bool useMaxFindMeFollowMeDepthField;
        
        private bool useMaxFindMeFollowMeDepthFieldSpecified;
        
        private int maxFindMeFollowMeDepthField;
        
        private bool maxFindMeFollowMeDepthFieldSpecified;
        
        private int maxRedirectionDepthField;
        
        private bool maxRedirectionDepthFieldSpecified;
        
        private bool useTranslationRoutingPolicyField;
        
        private bool useTranslationRoutingPolicyFieldSpecified;
        
        private NetworkUsageSelection networkUsageSelectionField;
        
        private bool networkUsageSelectionFieldSpecified;
        
        private bool enableEnterpriseExtensionDialingField;
        
        private bool enableEnterpriseExtensionDialingFieldSpecified;
        
        private bool enforceGroupCallingLineIdentityRestrictionField;
        
        private bool enforceGroupCallingLineIdentityRestrictionFieldSpecified;
        
        private bool enforceEnterpriseCallingLineIdentityRestrictionField;
        
        private bool enforceEnterpriseCallingLineIdentityRestrictionFieldSpecified;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanFieldSpecified;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified;
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryField;
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified;
        
        /// <remarks/>
        [XmlElement(DataType="token")]
        public string callProcessingPolicyProfileName {
            get {
                return this.callProcessingPolicyProfileNameField;
            }
            set {
                this.callProcessingPolicyProfileNameField = value;
            }
        }
        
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
        [XmlIgnore()]
        public bool useCLIDPolicySpecified {
            get {
                return this.useCLIDPolicyFieldSpecified;
            }
            set {
                this.useCLIDPolicyFieldSpecified = value;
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
        [XmlIgnore()]
        public bool clidPolicySpecified {
            get {
                return this.clidPolicyFieldSpecified;
            }
            set {
                this.clidPolicyFieldSpecified = value;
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
        [XmlIgnore()]
        public bool useGroupNameSpecified {
            get {
                return this.useGroupNameFieldSpecified;
            }
            set {
                this.useGroupNameFieldSpecified = value;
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
        [XmlIgnore()]
        public bool blockCallingNameForExternalCallsSpecified {
            get {
                return this.blockCallingNameForExternalCallsFieldSpecified;
            }
            set {
                this.blockCallingNameForExternalCallsFieldSpecified = value;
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
        [XmlIgnore()]
        public bool allowConfigurableCLIDForRedirectingIdentitySpecified {
            get {
                return this.allowConfigurableCLIDForRedirectingIdentityFieldSpecified;
            }
            set {
                this.allowConfigurableCLIDForRedirectingIdentityFieldSpecified = value;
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
        [XmlIgnore()]
        public bool allowDepartmentCLIDNameOverrideSpecified {
            get {
                return this.allowDepartmentCLIDNameOverrideFieldSpecified;
            }
            set {
                this.allowDepartmentCLIDNameOverrideFieldSpecified = value;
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
        [XmlIgnore()]
        public bool enterpriseCallsCLIDPolicySpecified {
            get {
                return this.enterpriseCallsCLIDPolicyFieldSpecified;
            }
            set {
                this.enterpriseCallsCLIDPolicyFieldSpecified = value;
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
        [XmlIgnore()]
        public bool enterpriseGroupCallsCLIDPolicySpecified {
            get {
                return this.enterpriseGroupCallsCLIDPolicyFieldSpecified;
            }
            set {
                this.enterpriseGroupCallsCLIDPolicyFieldSpecified = value;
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
        [XmlIgnore()]
        public bool serviceProviderGroupCallsCLIDPolicySpecified {
            get {
                return this.serviceProviderGroupCallsCLIDPolicyFieldSpecified;
            }
            set {
                this.serviceProviderGroupCallsCLIDPolicyFieldSpecified = value;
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
        [XmlIgnore()]
        public bool useCallLimitsPolicySpecified {
            get {
                return this.useCallLimitsPolicyFieldSpecified;
            }
            set {
                this.useCallLimitsPolicyFieldSpecified = value;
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
        [XmlIgnore()]
        public bool useMaxCallTimeForAnsweredCallsSpecified {
            get {
                return this.useMaxCallTimeForAnsweredCallsFieldSpecified;
            }
            set {
                this.useMaxCallTimeForAnsweredCallsFieldSpecified = value;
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
        [XmlIgnore()]
        public bool maxCallTimeForAnsweredCallsMinutesSpecified {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesFieldSpecified;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesFieldSpecified = value;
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
        [XmlIgnore()]
        public bool useMaxCallTimeForUnansweredCallsSpecified {
            get {
                return this.useMaxCallTimeForUnansweredCallsFieldSpecified;
            }
            set {
                this.useMaxCallTimeForUnansweredCallsFieldSpecified = value;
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
        [XmlIgnore()]
        public bool maxCallTimeForUnansweredCallsMinutesSpecified {
            get {
                return this.maxCallTimeForUnansweredCallsMinutesFieldSpecified;
            }
            set {
                this.maxCallTimeForUnansweredCallsMinutesFieldSpecified = value;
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
        [XmlIgnore()]
        public bool useMaxConcurrentRedirectedCallsSpecified {
            get {
                return this.useMaxConcurrentRedirectedCallsFieldSpecified;
            }
            set {
                this.useMaxConcurrentRedirectedCallsFieldSpecified = value;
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
        [XmlIgnore()]
        public bool maxConcurrentRedirectedCallsSpecified {
            get {
                return this.maxConcurrentRedirectedCallsFieldSpecified;
            }
            set {
                this.maxConcurrentRedirectedCallsFieldSpecified = value;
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
        [XmlIgnore()]
        public bool useMaxFindMeFollowMeDepthSpecified {
            get {
                return this.useMaxFindMeFollowMeDepthFieldSpecified;
            }
            set {
                this.useMaxFindMeFollowMeDepthFieldSpecified = value;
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
        [XmlIgnore()]
        public bool maxFindMeFollowMeDepthSpecified {
            get {
                return this.maxFindMeFollowMeDepthFieldSpecified;
            }
            set {
                this.maxFindMeFollowMeDepthFieldSpecified = value;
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
        [XmlIgnore()]
        public bool maxRedirectionDepthSpecified {
            get {
                return this.maxRedirectionDepthFieldSpecified;
            }
            set {
                this.maxRedirectionDepthFieldSpecified = value;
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
        [XmlIgnore()]
        public bool useTranslationRoutingPolicySpecified {
            get {
                return this.useTranslationRoutingPolicyFieldSpecified;
            }
            set {
                this.useTranslationRoutingPolicyFieldSpecified = value;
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
        [XmlIgnore()]
        public bool networkUsageSelectionSpecified {
            get {
                return this.networkUsageSelectionFieldSpecified;
            }
            set {
                this.networkUsageSelectionFieldSpecified = value;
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
        [XmlIgnore()]
        public bool enableEnterpriseExtensionDialingSpecified {
            get {
                return this.enableEnterpriseExtensionDialingFieldSpecified;
            }
            set {
                this.enableEnterpriseExtensionDialingFieldSpecified = value;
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
        [XmlIgnore()]
        public bool enforceGroupCallingLineIdentityRestrictionSpecified {
            get {
                return this.enforceGroupCallingLineIdentityRestrictionFieldSpecified;
            }
            set {
                this.enforceGroupCallingLineIdentityRestrictionFieldSpecified = value;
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
        [XmlIgnore()]
        public bool enforceEnterpriseCallingLineIdentityRestrictionSpecified {
            get {
                return this.enforceEnterpriseCallingLineIdentityRestrictionFieldSpecified;
            }
            set {
                this.enforceEnterpriseCallingLineIdentityRestrictionFieldSpecified = value;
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
        [XmlIgnore()]
        public bool allowEnterpriseGroupCallTypingForPrivateDialingPlanSpecified {
            get {
                return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanFieldSpecified;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPrivateDialingPlanFieldSpecified = value;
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
        [XmlIgnore()]
        public bool allowEnterpriseGroupCallTypingForPublicDialingPlanSpecified {
            get {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified = value;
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
        [XmlIgnore()]
        public bool overrideCLIDRestrictionForPrivateCallCategorySpecified {
            get {
                return this.overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified;
            }
            set {
                this.overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified = value;
            }
        }
    }
}
