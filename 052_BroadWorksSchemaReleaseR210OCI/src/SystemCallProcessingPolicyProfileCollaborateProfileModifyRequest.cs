using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Modify the settings for the Collaborate Call Processing Policy.
    /// Contains the following elements:
    ///   callProcessingPolicyProfileName
    ///   useCLIDPolicy
    ///   clidPolicy
    ///   emergencyClidPolicy
    ///   allowAlternateNumbersForRedirectingIdentity
    ///   useGroupName
    ///   blockCallingNameForExternalCalls
    ///   allowConfigurableCLIDForRedirectingIdentity
    ///   allowDepartmentCLIDNameOverride
    ///   enterpriseCallsCLIDPolicy
    ///   enterpriseGroupCallsCLIDPolicy
    ///   serviceProviderGroupCallsCLIDPolicy
    ///   useCallLimitsPolicy
    ///   useMaxSimultaneousCalls
    ///   maxSimultaneousCalls
    ///   useMaxSimultaneousVideoCalls
    ///   maxSimultaneousVideoCalls
    ///   useMaxCallTimeForAnsweredCalls
    ///   maxCallTimeForAnsweredCallsMinutes
    ///   useMaxCallTimeForUnansweredCalls
    ///   maxCallTimeForUnansweredCallsMinutes
    ///   useMaxConcurrentRedirectedCalls
    ///   maxConcurrentRedirectedCalls
    ///   maxRedirectionDepth
    ///   useTranslationRoutingPolicy
    ///   networkUsageSelection
    ///   enableEnterpriseExtensionDialing
    ///   enforceGroupCallingLineIdentityRestriction
    ///   enforceEnterpriseCallingLineIdentityRestriction
    ///   allowEnterpriseGroupCallTypingForPrivateDialingPlan
    ///   allowEnterpriseGroupCallTypingForPublicDialingPlan
    ///   overrideCLIDRestrictionForPrivateCallCategory
    ///   useEnterpriseCLIDForPrivateCallCategory
    ///   useIncomingCLIDPolicy
    ///   enableDialableCallerID
    /// </summary>
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class SystemCallProcessingPolicyProfileCollaborateProfileModifyRequest : OCIRequest
    {
        private string callProcessingPolicyProfileNameField;

        private bool useCLIDPolicyField;

        private bool useCLIDPolicyFieldSpecified;

        private GroupCLIDPolicy clidPolicyField;

        private bool clidPolicyFieldSpecified;

        private GroupCLIDPolicy emergencyClidPolicyField;

        private bool emergencyClidPolicyFieldSpecified;

        private bool allowAlternateNumbersForRedirectingIdentityField;

        private bool allowAlternateNumbersForRedirectingIdentityFieldSpecified;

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

        private bool useMaxSimultaneousCallsField;

        private bool useMaxSimultaneousCallsFieldSpecified;

        private int maxSimultaneousCallsField;

        private bool maxSimultaneousCallsFieldSpecified;

        private bool useMaxSimultaneousVideoCallsField;

        private bool useMaxSimultaneousVideoCallsFieldSpecified;

        private int maxSimultaneousVideoCallsField;

        private bool maxSimultaneousVideoCallsFieldSpecified;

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

        private bool useEnterpriseCLIDForPrivateCallCategoryField;

        private bool useEnterpriseCLIDForPrivateCallCategoryFieldSpecified;

        private bool useIncomingCLIDPolicyField;

        private bool useIncomingCLIDPolicyFieldSpecified;

        private bool enableDialableCallerIDField;

        private bool enableDialableCallerIDFieldSpecified;

        [XmlElement(DataType = "token")]
        public string callProcessingPolicyProfileName
        {
            get
            {
                return this.callProcessingPolicyProfileNameField;
            }
            set
            {
                this.callProcessingPolicyProfileNameField = value;
            }
        }

        public bool useCLIDPolicy
        {
            get
            {
                return this.useCLIDPolicyField;
            }
            set
            {
                this.useCLIDPolicyField = value;
            }
        }
        
        [XmlIgnore()]
        public bool useCLIDPolicySpecified
        {
            get
            {
                return this.useCLIDPolicyFieldSpecified;
            }
            set
            {
                this.useCLIDPolicyFieldSpecified = value;
            }
        }

        public GroupCLIDPolicy clidPolicy
        {
            get
            {
                return this.clidPolicyField;
            }
            set
            {
                this.clidPolicyField = value;
            }
        }
        
        [XmlIgnore()]
        public bool clidPolicySpecified
        {
            get
            {
                return this.clidPolicyFieldSpecified;
            }
            set
            {
                this.clidPolicyFieldSpecified = value;
            }
        }

        public GroupCLIDPolicy emergencyClidPolicy
        {
            get
            {
                return this.emergencyClidPolicyField;
            }
            set
            {
                this.emergencyClidPolicyField = value;
            }
        }
        
        [XmlIgnore()]
        public bool emergencyClidPolicySpecified
        {
            get
            {
                return this.emergencyClidPolicyFieldSpecified;
            }
            set
            {
                this.emergencyClidPolicyFieldSpecified = value;
            }
        }

        public bool allowAlternateNumbersForRedirectingIdentity
        {
            get
            {
                return this.allowAlternateNumbersForRedirectingIdentityField;
            }
            set
            {
                this.allowAlternateNumbersForRedirectingIdentityField = value;
            }
        }
        
        [XmlIgnore()]
        public bool allowAlternateNumbersForRedirectingIdentitySpecified
        {
            get
            {
                return this.allowAlternateNumbersForRedirectingIdentityFieldSpecified;
            }
            set
            {
                this.allowAlternateNumbersForRedirectingIdentityFieldSpecified = value;
            }
        }

        public bool useGroupName
        {
            get
            {
                return this.useGroupNameField;
            }
            set
            {
                this.useGroupNameField = value;
            }
        }
        
        [XmlIgnore()]
        public bool useGroupNameSpecified
        {
            get
            {
                return this.useGroupNameFieldSpecified;
            }
            set
            {
                this.useGroupNameFieldSpecified = value;
            }
        }

        public bool blockCallingNameForExternalCalls
        {
            get
            {
                return this.blockCallingNameForExternalCallsField;
            }
            set
            {
                this.blockCallingNameForExternalCallsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool blockCallingNameForExternalCallsSpecified
        {
            get
            {
                return this.blockCallingNameForExternalCallsFieldSpecified;
            }
            set
            {
                this.blockCallingNameForExternalCallsFieldSpecified = value;
            }
        }

        public bool allowConfigurableCLIDForRedirectingIdentity
        {
            get
            {
                return this.allowConfigurableCLIDForRedirectingIdentityField;
            }
            set
            {
                this.allowConfigurableCLIDForRedirectingIdentityField = value;
            }
        }
        
        [XmlIgnore()]
        public bool allowConfigurableCLIDForRedirectingIdentitySpecified
        {
            get
            {
                return this.allowConfigurableCLIDForRedirectingIdentityFieldSpecified;
            }
            set
            {
                this.allowConfigurableCLIDForRedirectingIdentityFieldSpecified = value;
            }
        }

        public bool allowDepartmentCLIDNameOverride
        {
            get
            {
                return this.allowDepartmentCLIDNameOverrideField;
            }
            set
            {
                this.allowDepartmentCLIDNameOverrideField = value;
            }
        }
        
        [XmlIgnore()]
        public bool allowDepartmentCLIDNameOverrideSpecified
        {
            get
            {
                return this.allowDepartmentCLIDNameOverrideFieldSpecified;
            }
            set
            {
                this.allowDepartmentCLIDNameOverrideFieldSpecified = value;
            }
        }

        public EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicy
        {
            get
            {
                return this.enterpriseCallsCLIDPolicyField;
            }
            set
            {
                this.enterpriseCallsCLIDPolicyField = value;
            }
        }
        
        [XmlIgnore()]
        public bool enterpriseCallsCLIDPolicySpecified
        {
            get
            {
                return this.enterpriseCallsCLIDPolicyFieldSpecified;
            }
            set
            {
                this.enterpriseCallsCLIDPolicyFieldSpecified = value;
            }
        }

        public EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicy
        {
            get
            {
                return this.enterpriseGroupCallsCLIDPolicyField;
            }
            set
            {
                this.enterpriseGroupCallsCLIDPolicyField = value;
            }
        }
        
        [XmlIgnore()]
        public bool enterpriseGroupCallsCLIDPolicySpecified
        {
            get
            {
                return this.enterpriseGroupCallsCLIDPolicyFieldSpecified;
            }
            set
            {
                this.enterpriseGroupCallsCLIDPolicyFieldSpecified = value;
            }
        }

        public ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicy
        {
            get
            {
                return this.serviceProviderGroupCallsCLIDPolicyField;
            }
            set
            {
                this.serviceProviderGroupCallsCLIDPolicyField = value;
            }
        }
        
        [XmlIgnore()]
        public bool serviceProviderGroupCallsCLIDPolicySpecified
        {
            get
            {
                return this.serviceProviderGroupCallsCLIDPolicyFieldSpecified;
            }
            set
            {
                this.serviceProviderGroupCallsCLIDPolicyFieldSpecified = value;
            }
        }

        public bool useCallLimitsPolicy
        {
            get
            {
                return this.useCallLimitsPolicyField;
            }
            set
            {
                this.useCallLimitsPolicyField = value;
            }
        }
        
        [XmlIgnore()]
        public bool useCallLimitsPolicySpecified
        {
            get
            {
                return this.useCallLimitsPolicyFieldSpecified;
            }
            set
            {
                this.useCallLimitsPolicyFieldSpecified = value;
            }
        }

        public bool useMaxSimultaneousCalls
        {
            get
            {
                return this.useMaxSimultaneousCallsField;
            }
            set
            {
                this.useMaxSimultaneousCallsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool useMaxSimultaneousCallsSpecified
        {
            get
            {
                return this.useMaxSimultaneousCallsFieldSpecified;
            }
            set
            {
                this.useMaxSimultaneousCallsFieldSpecified = value;
            }
        }

        public int maxSimultaneousCalls
        {
            get
            {
                return this.maxSimultaneousCallsField;
            }
            set
            {
                this.maxSimultaneousCallsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool maxSimultaneousCallsSpecified
        {
            get
            {
                return this.maxSimultaneousCallsFieldSpecified;
            }
            set
            {
                this.maxSimultaneousCallsFieldSpecified = value;
            }
        }

        public bool useMaxSimultaneousVideoCalls
        {
            get
            {
                return this.useMaxSimultaneousVideoCallsField;
            }
            set
            {
                this.useMaxSimultaneousVideoCallsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool useMaxSimultaneousVideoCallsSpecified
        {
            get
            {
                return this.useMaxSimultaneousVideoCallsFieldSpecified;
            }
            set
            {
                this.useMaxSimultaneousVideoCallsFieldSpecified = value;
            }
        }

        public int maxSimultaneousVideoCalls
        {
            get
            {
                return this.maxSimultaneousVideoCallsField;
            }
            set
            {
                this.maxSimultaneousVideoCallsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool maxSimultaneousVideoCallsSpecified
        {
            get
            {
                return this.maxSimultaneousVideoCallsFieldSpecified;
            }
            set
            {
                this.maxSimultaneousVideoCallsFieldSpecified = value;
            }
        }

        public bool useMaxCallTimeForAnsweredCalls
        {
            get
            {
                return this.useMaxCallTimeForAnsweredCallsField;
            }
            set
            {
                this.useMaxCallTimeForAnsweredCallsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool useMaxCallTimeForAnsweredCallsSpecified
        {
            get
            {
                return this.useMaxCallTimeForAnsweredCallsFieldSpecified;
            }
            set
            {
                this.useMaxCallTimeForAnsweredCallsFieldSpecified = value;
            }
        }

        public int maxCallTimeForAnsweredCallsMinutes
        {
            get
            {
                return this.maxCallTimeForAnsweredCallsMinutesField;
            }
            set
            {
                this.maxCallTimeForAnsweredCallsMinutesField = value;
            }
        }
        
        [XmlIgnore()]
        public bool maxCallTimeForAnsweredCallsMinutesSpecified
        {
            get
            {
                return this.maxCallTimeForAnsweredCallsMinutesFieldSpecified;
            }
            set
            {
                this.maxCallTimeForAnsweredCallsMinutesFieldSpecified = value;
            }
        }

        public bool useMaxCallTimeForUnansweredCalls
        {
            get
            {
                return this.useMaxCallTimeForUnansweredCallsField;
            }
            set
            {
                this.useMaxCallTimeForUnansweredCallsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool useMaxCallTimeForUnansweredCallsSpecified
        {
            get
            {
                return this.useMaxCallTimeForUnansweredCallsFieldSpecified;
            }
            set
            {
                this.useMaxCallTimeForUnansweredCallsFieldSpecified = value;
            }
        }

        public int maxCallTimeForUnansweredCallsMinutes
        {
            get
            {
                return this.maxCallTimeForUnansweredCallsMinutesField;
            }
            set
            {
                this.maxCallTimeForUnansweredCallsMinutesField = value;
            }
        }
        
        [XmlIgnore()]
        public bool maxCallTimeForUnansweredCallsMinutesSpecified
        {
            get
            {
                return this.maxCallTimeForUnansweredCallsMinutesFieldSpecified;
            }
            set
            {
                this.maxCallTimeForUnansweredCallsMinutesFieldSpecified = value;
            }
        }

        public bool useMaxConcurrentRedirectedCalls
        {
            get
            {
                return this.useMaxConcurrentRedirectedCallsField;
            }
            set
            {
                this.useMaxConcurrentRedirectedCallsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool useMaxConcurrentRedirectedCallsSpecified
        {
            get
            {
                return this.useMaxConcurrentRedirectedCallsFieldSpecified;
            }
            set
            {
                this.useMaxConcurrentRedirectedCallsFieldSpecified = value;
            }
        }

        public int maxConcurrentRedirectedCalls
        {
            get
            {
                return this.maxConcurrentRedirectedCallsField;
            }
            set
            {
                this.maxConcurrentRedirectedCallsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool maxConcurrentRedirectedCallsSpecified
        {
            get
            {
                return this.maxConcurrentRedirectedCallsFieldSpecified;
            }
            set
            {
                this.maxConcurrentRedirectedCallsFieldSpecified = value;
            }
        }

        public int maxRedirectionDepth
        {
            get
            {
                return this.maxRedirectionDepthField;
            }
            set
            {
                this.maxRedirectionDepthField = value;
            }
        }
        
        [XmlIgnore()]
        public bool maxRedirectionDepthSpecified
        {
            get
            {
                return this.maxRedirectionDepthFieldSpecified;
            }
            set
            {
                this.maxRedirectionDepthFieldSpecified = value;
            }
        }

        public bool useTranslationRoutingPolicy
        {
            get
            {
                return this.useTranslationRoutingPolicyField;
            }
            set
            {
                this.useTranslationRoutingPolicyField = value;
            }
        }
        
        [XmlIgnore()]
        public bool useTranslationRoutingPolicySpecified
        {
            get
            {
                return this.useTranslationRoutingPolicyFieldSpecified;
            }
            set
            {
                this.useTranslationRoutingPolicyFieldSpecified = value;
            }
        }

        public NetworkUsageSelection networkUsageSelection
        {
            get
            {
                return this.networkUsageSelectionField;
            }
            set
            {
                this.networkUsageSelectionField = value;
            }
        }
        
        [XmlIgnore()]
        public bool networkUsageSelectionSpecified
        {
            get
            {
                return this.networkUsageSelectionFieldSpecified;
            }
            set
            {
                this.networkUsageSelectionFieldSpecified = value;
            }
        }

        public bool enableEnterpriseExtensionDialing
        {
            get
            {
                return this.enableEnterpriseExtensionDialingField;
            }
            set
            {
                this.enableEnterpriseExtensionDialingField = value;
            }
        }
        
        [XmlIgnore()]
        public bool enableEnterpriseExtensionDialingSpecified
        {
            get
            {
                return this.enableEnterpriseExtensionDialingFieldSpecified;
            }
            set
            {
                this.enableEnterpriseExtensionDialingFieldSpecified = value;
            }
        }

        public bool enforceGroupCallingLineIdentityRestriction
        {
            get
            {
                return this.enforceGroupCallingLineIdentityRestrictionField;
            }
            set
            {
                this.enforceGroupCallingLineIdentityRestrictionField = value;
            }
        }
        
        [XmlIgnore()]
        public bool enforceGroupCallingLineIdentityRestrictionSpecified
        {
            get
            {
                return this.enforceGroupCallingLineIdentityRestrictionFieldSpecified;
            }
            set
            {
                this.enforceGroupCallingLineIdentityRestrictionFieldSpecified = value;
            }
        }

        public bool enforceEnterpriseCallingLineIdentityRestriction
        {
            get
            {
                return this.enforceEnterpriseCallingLineIdentityRestrictionField;
            }
            set
            {
                this.enforceEnterpriseCallingLineIdentityRestrictionField = value;
            }
        }
        
        [XmlIgnore()]
        public bool enforceEnterpriseCallingLineIdentityRestrictionSpecified
        {
            get
            {
                return this.enforceEnterpriseCallingLineIdentityRestrictionFieldSpecified;
            }
            set
            {
                this.enforceEnterpriseCallingLineIdentityRestrictionFieldSpecified = value;
            }
        }

        public bool allowEnterpriseGroupCallTypingForPrivateDialingPlan
        {
            get
            {
                return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
            }
            set
            {
                this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField = value;
            }
        }
        
        [XmlIgnore()]
        public bool allowEnterpriseGroupCallTypingForPrivateDialingPlanSpecified
        {
            get
            {
                return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanFieldSpecified;
            }
            set
            {
                this.allowEnterpriseGroupCallTypingForPrivateDialingPlanFieldSpecified = value;
            }
        }

        public bool allowEnterpriseGroupCallTypingForPublicDialingPlan
        {
            get
            {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanField;
            }
            set
            {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanField = value;
            }
        }
        
        [XmlIgnore()]
        public bool allowEnterpriseGroupCallTypingForPublicDialingPlanSpecified
        {
            get
            {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified;
            }
            set
            {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified = value;
            }
        }

        public bool overrideCLIDRestrictionForPrivateCallCategory
        {
            get
            {
                return this.overrideCLIDRestrictionForPrivateCallCategoryField;
            }
            set
            {
                this.overrideCLIDRestrictionForPrivateCallCategoryField = value;
            }
        }
        
        [XmlIgnore()]
        public bool overrideCLIDRestrictionForPrivateCallCategorySpecified
        {
            get
            {
                return this.overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified;
            }
            set
            {
                this.overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified = value;
            }
        }

        public bool useEnterpriseCLIDForPrivateCallCategory
        {
            get
            {
                return this.useEnterpriseCLIDForPrivateCallCategoryField;
            }
            set
            {
                this.useEnterpriseCLIDForPrivateCallCategoryField = value;
            }
        }
        
        [XmlIgnore()]
        public bool useEnterpriseCLIDForPrivateCallCategorySpecified
        {
            get
            {
                return this.useEnterpriseCLIDForPrivateCallCategoryFieldSpecified;
            }
            set
            {
                this.useEnterpriseCLIDForPrivateCallCategoryFieldSpecified = value;
            }
        }

        public bool useIncomingCLIDPolicy
        {
            get
            {
                return this.useIncomingCLIDPolicyField;
            }
            set
            {
                this.useIncomingCLIDPolicyField = value;
            }
        }
        
        [XmlIgnore()]
        public bool useIncomingCLIDPolicySpecified
        {
            get
            {
                return this.useIncomingCLIDPolicyFieldSpecified;
            }
            set
            {
                this.useIncomingCLIDPolicyFieldSpecified = value;
            }
        }

        public bool enableDialableCallerID
        {
            get
            {
                return this.enableDialableCallerIDField;
            }
            set
            {
                this.enableDialableCallerIDField = value;
            }
        }
        
        [XmlIgnore()]
        public bool enableDialableCallerIDSpecified
        {
            get
            {
                return this.enableDialableCallerIDFieldSpecified;
            }
            set
            {
                this.enableDialableCallerIDFieldSpecified = value;
            }
        }
    }
}
