using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    #region Call Processing Policy Profile Responses
    // ---- Responses for System ----
    /*
     Response to the request to get the Hunt Group call processing policy profile information.
    */
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SystemCallProcessingPolicyProfileHuntGroupProfileGetResponse : OCIDataResponse {
        private Boolean useCLIDPolicyField;
        public Boolean useCLIDPolicy { get { return this.useCLIDPolicyField; } set { this.useCLIDPolicyField = value; } }

        private GroupCLIDPolicy clidPolicyField;
        public GroupCLIDPolicy clidPolicy { get { return this.clidPolicyField; } set { this.clidPolicyField = value; } }

        private Boolean allowAlternateNumbersForRedirectingIdentityField;
        public Boolean allowAlternateNumbersForRedirectingIdentity { get { return this.allowAlternateNumbersForRedirectingIdentityField; } set { this.allowAlternateNumbersForRedirectingIdentityField = value; } }

        private Boolean useGroupNameField;
        public Boolean useGroupName { get { return this.useGroupNameField; } set { this.useGroupNameField = value; } }

        private Boolean blockCallingNameForExternalCallsField;
        public Boolean blockCallingNameForExternalCalls { get { return this.blockCallingNameForExternalCallsField; } set { this.blockCallingNameForExternalCallsField = value; } }

        private Boolean allowConfigurableCLIDForRedirectingIdentityField;
        public Boolean allowConfigurableCLIDForRedirectingIdentity { get { return this.allowConfigurableCLIDForRedirectingIdentityField; } set { this.allowConfigurableCLIDForRedirectingIdentityField = value; } }

        private Boolean allowDepartmentCLIDNameOverrideField;
        public Boolean allowDepartmentCLIDNameOverride { get { return this.allowDepartmentCLIDNameOverrideField; } set { this.allowDepartmentCLIDNameOverrideField = value; } }

        private EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicyField;
        public EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicy { get { return this.enterpriseCallsCLIDPolicyField; } set { this.enterpriseCallsCLIDPolicyField = value; } }

        private EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicyField;
        public EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicy { get { return this.enterpriseGroupCallsCLIDPolicyField; } set { this.enterpriseGroupCallsCLIDPolicyField = value; } }

        private ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicyField;
        public ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicy { get { return this.serviceProviderGroupCallsCLIDPolicyField; } set { this.serviceProviderGroupCallsCLIDPolicyField = value; } }

        private Boolean useCallLimitsPolicyField;
        public Boolean useCallLimitsPolicy { get { return this.useCallLimitsPolicyField; } set { this.useCallLimitsPolicyField = value; } }

        private Boolean useMaxSimultaneousCallsField;
        public Boolean useMaxSimultaneousCalls { get { return this.useMaxSimultaneousCallsField; } set { this.useMaxSimultaneousCallsField = value; } }

        private Int32 maxSimultaneousCallsField;
        public Int32 maxSimultaneousCalls { get { return this.maxSimultaneousCallsField; } set { this.maxSimultaneousCallsField = value; } }

        private Boolean useMaxSimultaneousVideoCallsField;
        public Boolean useMaxSimultaneousVideoCalls { get { return this.useMaxSimultaneousVideoCallsField; } set { this.useMaxSimultaneousVideoCallsField = value; } }

        private Int32 maxSimultaneousVideoCallsField;
        public Int32 maxSimultaneousVideoCalls { get { return this.maxSimultaneousVideoCallsField; } set { this.maxSimultaneousVideoCallsField = value; } }

        private Boolean useMaxCallTimeForUnansweredCallsField;
        public Boolean useMaxCallTimeForUnansweredCalls { get { return this.useMaxCallTimeForUnansweredCallsField; } set { this.useMaxCallTimeForUnansweredCallsField = value; } }

        private Int32 maxCallTimeForUnansweredCallsMinutesField;
        public Int32 maxCallTimeForUnansweredCallsMinutes { get { return this.maxCallTimeForUnansweredCallsMinutesField; } set { this.maxCallTimeForUnansweredCallsMinutesField = value; } }

        private Boolean useMaxConcurrentRedirectedCallsField;
        public Boolean useMaxConcurrentRedirectedCalls { get { return this.useMaxConcurrentRedirectedCallsField; } set { this.useMaxConcurrentRedirectedCallsField = value; } }

        private Int32 maxConcurrentRedirectedCallsField;
        public Int32 maxConcurrentRedirectedCalls { get { return this.maxConcurrentRedirectedCallsField; } set { this.maxConcurrentRedirectedCallsField = value; } }

        private Boolean useMaxConcurrentFindMeFollowMeInvocationsField;
        public Boolean useMaxConcurrentFindMeFollowMeInvocations { get { return this.useMaxConcurrentFindMeFollowMeInvocationsField; } set { this.useMaxConcurrentFindMeFollowMeInvocationsField = value; } }

        private Int32 maxConcurrentFindMeFollowMeInvocationsField;
        public Int32 maxConcurrentFindMeFollowMeInvocations { get { return this.maxConcurrentFindMeFollowMeInvocationsField; } set { this.maxConcurrentFindMeFollowMeInvocationsField = value; } }

        private Boolean useMaxFindMeFollowMeDepthField;
        public Boolean useMaxFindMeFollowMeDepth { get { return this.useMaxFindMeFollowMeDepthField; } set { this.useMaxFindMeFollowMeDepthField = value; } }

        private Int32 maxFindMeFollowMeDepthField;
        public Int32 maxFindMeFollowMeDepth { get { return this.maxFindMeFollowMeDepthField; } set { this.maxFindMeFollowMeDepthField = value; } }

        private Int32 maxRedirectionDepthField;
        public Int32 maxRedirectionDepth { get { return this.maxRedirectionDepthField; } set { this.maxRedirectionDepthField = value; } }

        private Boolean useTranslationRoutingPolicyField;
        public Boolean useTranslationRoutingPolicy { get { return this.useTranslationRoutingPolicyField; } set { this.useTranslationRoutingPolicyField = value; } }

        private NetworkUsageSelection networkUsageSelectionField;
        public NetworkUsageSelection networkUsageSelection { get { return this.networkUsageSelectionField; } set { this.networkUsageSelectionField = value; } }

        private Boolean enableEnterpriseExtensionDialingField;
        public Boolean enableEnterpriseExtensionDialing { get { return this.enableEnterpriseExtensionDialingField; } set { this.enableEnterpriseExtensionDialingField = value; } }

        private Boolean enforceGroupCallingLineIdentityRestrictionField;
        public Boolean enforceGroupCallingLineIdentityRestriction { get { return this.enforceGroupCallingLineIdentityRestrictionField; } set { this.enforceGroupCallingLineIdentityRestrictionField = value; } }

        private Boolean enforceEnterpriseCallingLineIdentityRestrictionField;
        public Boolean enforceEnterpriseCallingLineIdentityRestriction { get { return this.enforceEnterpriseCallingLineIdentityRestrictionField; } set { this.enforceEnterpriseCallingLineIdentityRestrictionField = value; } }

        private Boolean allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        public Boolean allowEnterpriseGroupCallTypingForPrivateDialingPlan { get { return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField; } set { this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField = value; } }

        private Boolean allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        public Boolean allowEnterpriseGroupCallTypingForPublicDialingPlan { get { return this.allowEnterpriseGroupCallTypingForPublicDialingPlanField; } set { this.allowEnterpriseGroupCallTypingForPublicDialingPlanField = value; } }

        private Boolean overrideCLIDRestrictionForPrivateCallCategoryField;
        public Boolean overrideCLIDRestrictionForPrivateCallCategory { get { return this.overrideCLIDRestrictionForPrivateCallCategoryField; } set { this.overrideCLIDRestrictionForPrivateCallCategoryField = value; } }

        private Boolean useIncomingCLIDPolicyField;
        public Boolean useIncomingCLIDPolicy { get { return this.useIncomingCLIDPolicyField; } set { this.useIncomingCLIDPolicyField = value; } }

        private Boolean enableDialableCallerIDField;
        public Boolean enableDialableCallerID { get { return this.enableDialableCallerIDField; } set { this.enableDialableCallerIDField = value; } }
    }

    /// <summary>
    /// Response to the request to get the Group Paging call processing policy profile information.
    /// </summary>
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SystemCallProcessingPolicyProfileGroupPagingProfileGetResponse : OCIDataResponse {
        private Boolean useCLIDPolicyField;
        public Boolean useCLIDPolicy { get { return this.useCLIDPolicyField; } set { this.useCLIDPolicyField = value; } }

        private GroupCLIDPolicy clidPolicyField;
        public GroupCLIDPolicy clidPolicy { get { return this.clidPolicyField; } set { this.clidPolicyField = value; } }

        private Boolean useGroupNameField;
        public Boolean useGroupName { get { return this.useGroupNameField; } set { this.useGroupNameField = value; } }

        private Boolean blockCallingNameForExternalCallsField;
        public Boolean blockCallingNameForExternalCalls { get { return this.blockCallingNameForExternalCallsField; } set { this.blockCallingNameForExternalCallsField = value; } }

        private Boolean allowConfigurableCLIDForRedirectingIdentityField;
        public Boolean allowConfigurableCLIDForRedirectingIdentity { get { return this.allowConfigurableCLIDForRedirectingIdentityField; } set { this.allowConfigurableCLIDForRedirectingIdentityField = value; } }

        private Boolean allowDepartmentCLIDNameOverrideField;
        public Boolean allowDepartmentCLIDNameOverride { get { return this.allowDepartmentCLIDNameOverrideField; } set { this.allowDepartmentCLIDNameOverrideField = value; } }

        private EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicyField;
        public EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicy { get { return this.enterpriseCallsCLIDPolicyField; } set { this.enterpriseCallsCLIDPolicyField = value; } }

        private EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicyField;
        public EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicy { get { return this.enterpriseGroupCallsCLIDPolicyField; } set { this.enterpriseGroupCallsCLIDPolicyField = value; } }

        private ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicyField;
        public ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicy { get { return this.serviceProviderGroupCallsCLIDPolicyField; } set { this.serviceProviderGroupCallsCLIDPolicyField = value; } }

        private Boolean useCallLimitsPolicyField;
        public Boolean useCallLimitsPolicy { get { return this.useCallLimitsPolicyField; } set { this.useCallLimitsPolicyField = value; } }

        private Boolean useMaxCallTimeForAnsweredCallsField;
        public Boolean useMaxCallTimeForAnsweredCalls { get { return this.useMaxCallTimeForAnsweredCallsField; } set { this.useMaxCallTimeForAnsweredCallsField = value; } }

        private Int32 maxCallTimeForAnsweredCallsMinutesField;
        public Int32 maxCallTimeForAnsweredCallsMinutes { get { return this.maxCallTimeForAnsweredCallsMinutesField; } set { this.maxCallTimeForAnsweredCallsMinutesField = value; } }

        private Boolean useMaxCallTimeForUnansweredCallsField;
        public Boolean useMaxCallTimeForUnansweredCalls { get { return this.useMaxCallTimeForUnansweredCallsField; } set { this.useMaxCallTimeForUnansweredCallsField = value; } }

        private Int32 maxCallTimeForUnansweredCallsMinutesField;
        public Int32 maxCallTimeForUnansweredCallsMinutes { get { return this.maxCallTimeForUnansweredCallsMinutesField; } set { this.maxCallTimeForUnansweredCallsMinutesField = value; } }

        private Boolean useMaxConcurrentRedirectedCallsField;
        public Boolean useMaxConcurrentRedirectedCalls { get { return this.useMaxConcurrentRedirectedCallsField; } set { this.useMaxConcurrentRedirectedCallsField = value; } }

        private Int32 maxConcurrentRedirectedCallsField;
        public Int32 maxConcurrentRedirectedCalls { get { return this.maxConcurrentRedirectedCallsField; } set { this.maxConcurrentRedirectedCallsField = value; } }

        private Boolean useMaxFindMeFollowMeDepthField;
        public Boolean useMaxFindMeFollowMeDepth { get { return this.useMaxFindMeFollowMeDepthField; } set { this.useMaxFindMeFollowMeDepthField = value; } }

        private Int32 maxFindMeFollowMeDepthField;
        public Int32 maxFindMeFollowMeDepth { get { return this.maxFindMeFollowMeDepthField; } set { this.maxFindMeFollowMeDepthField = value; } }

        private Int32 maxRedirectionDepthField;
        public Int32 maxRedirectionDepth { get { return this.maxRedirectionDepthField; } set { this.maxRedirectionDepthField = value; } }

        private Boolean useTranslationRoutingPolicyField;
        public Boolean useTranslationRoutingPolicy { get { return this.useTranslationRoutingPolicyField; } set { this.useTranslationRoutingPolicyField = value; } }

        private NetworkUsageSelection networkUsageSelectionField;
        public NetworkUsageSelection networkUsageSelection { get { return this.networkUsageSelectionField; } set { this.networkUsageSelectionField = value; } }

        private Boolean enableEnterpriseExtensionDialingField;
        public Boolean enableEnterpriseExtensionDialing { get { return this.enableEnterpriseExtensionDialingField; } set { this.enableEnterpriseExtensionDialingField = value; } }

        private Boolean enforceGroupCallingLineIdentityRestrictionField;
        public Boolean enforceGroupCallingLineIdentityRestriction { get { return this.enforceGroupCallingLineIdentityRestrictionField; } set { this.enforceGroupCallingLineIdentityRestrictionField = value; } }

        private Boolean enforceEnterpriseCallingLineIdentityRestrictionField;
        public Boolean enforceEnterpriseCallingLineIdentityRestriction { get { return this.enforceEnterpriseCallingLineIdentityRestrictionField; } set { this.enforceEnterpriseCallingLineIdentityRestrictionField = value; } }

        private Boolean allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        public Boolean allowEnterpriseGroupCallTypingForPrivateDialingPlan { get { return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField; } set { this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField = value; } }

        private Boolean allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        public Boolean allowEnterpriseGroupCallTypingForPublicDialingPlan { get { return this.allowEnterpriseGroupCallTypingForPublicDialingPlanField; } set { this.allowEnterpriseGroupCallTypingForPublicDialingPlanField = value; } }

        private Boolean overrideCLIDRestrictionForPrivateCallCategoryField;
        public Boolean overrideCLIDRestrictionForPrivateCallCategory { get { return this.overrideCLIDRestrictionForPrivateCallCategoryField; } set { this.overrideCLIDRestrictionForPrivateCallCategoryField = value; } }
    }

    /*
      Response to the SystemCallProcessingPolicyProfileGet21 Command.
      The response contains the call processing policy profile information.
    */
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SystemCallProcessingPolicyProfileGetResponse21 : OCIDataResponse {
        private String descriptionField;
        [XmlElement(DataType = "token")]
        public String description { get { return this.descriptionField; } set { this.descriptionField = value; } }

        private CallProcessingPolicyProfileSubscriberType21[] assignedSubscriberTypeField;
        [XmlElement("assignedSubscriberType")]
        public CallProcessingPolicyProfileSubscriberType21[] assignedSubscriberType { get { return this.assignedSubscriberTypeField; } set { this.assignedSubscriberTypeField = value; } }
    }

    /// <summary>
    /// Response to the SystemCallProcessingPolicyProfileGetList Command.
    /// The response contains a table of call processing policy profiles.
    /// </summary>
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SystemCallProcessingPolicyProfileGetListResponse : OCIDataResponse {
        private OCITable callProcessingPolicyProfilesTableField;
        public OCITable callProcessingPolicyProfilesTable { get { return this.callProcessingPolicyProfilesTableField; } set { this.callProcessingPolicyProfilesTableField = value; } }
    }

    /// <summary>
    /// Response to the SystemCallProcessingPolicyProfileGetAssignedNCOSList Command.
    /// Contains a table of the assigned network classes of service.
    /// </summary>
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SystemCallProcessingPolicyProfileGetAssignedNCOSListResponse : OCIDataResponse {
        private OCITable networkClassOfServiceTableField;
        public OCITable networkClassOfServiceTable { get { return this.networkClassOfServiceTableField; } set { this.networkClassOfServiceTableField = value; } }
    }

    /// <summary>
    /// Response to the SystemCallProcessingPolicyProfileFlexibleSeatingHostProfileGetRequest
    /// request to get call processing policy configuration of a flexible seating host
    /// call processing profile.
    /// </summary>
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SystemCallProcessingPolicyProfileFlexibleSeatingHostProfileGetResponse : OCIDataResponse {
        private Boolean useCLIDPolicyField;
        public Boolean useCLIDPolicy { get { return this.useCLIDPolicyField; } set { this.useCLIDPolicyField = value; } }

        private GroupCLIDPolicy clidPolicyField;
        public GroupCLIDPolicy clidPolicy { get { return this.clidPolicyField; } set { this.clidPolicyField = value; } }

        private GroupCLIDPolicy emergencyClidPolicyField;
        public GroupCLIDPolicy emergencyClidPolicy { get { return this.emergencyClidPolicyField; } set { this.emergencyClidPolicyField = value; } }

        private Boolean useGroupNameField;
        public Boolean useGroupName { get { return this.useGroupNameField; } set { this.useGroupNameField = value; } }

        private Boolean blockCallingNameForExternalCallsField;
        public Boolean blockCallingNameForExternalCalls { get { return this.blockCallingNameForExternalCallsField; } set { this.blockCallingNameForExternalCallsField = value; } }

        private Boolean allowConfigurableCLIDForRedirectingIdentityField;
        public Boolean allowConfigurableCLIDForRedirectingIdentity { get { return this.allowConfigurableCLIDForRedirectingIdentityField; } set { this.allowConfigurableCLIDForRedirectingIdentityField = value; } }

        private Boolean allowConfigurableCLIDForRedirectingIdentityFieldSpecified;
        [XmlIgnore]
        public Boolean allowConfigurableCLIDForRedirectingIdentitySpecified {
            get { return this.allowConfigurableCLIDForRedirectingIdentityFieldSpecified; }
            set { this.allowConfigurableCLIDForRedirectingIdentityFieldSpecified = value; }
        }

        private Boolean allowDepartmentCLIDNameOverrideField;
        public Boolean allowDepartmentCLIDNameOverride { get { return this.allowDepartmentCLIDNameOverrideField; } set { this.allowDepartmentCLIDNameOverrideField = value; } }

        private EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicyField;
        public EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicy { get { return this.enterpriseCallsCLIDPolicyField; } set { this.enterpriseCallsCLIDPolicyField = value; } }

        private EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicyField;
        public EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicy { get { return this.enterpriseGroupCallsCLIDPolicyField; } set { this.enterpriseGroupCallsCLIDPolicyField = value; } }

        private ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicyField;
        public ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicy { get { return this.serviceProviderGroupCallsCLIDPolicyField; } set { this.serviceProviderGroupCallsCLIDPolicyField = value; } }

        private Boolean useCallLimitsPolicyField;
        public Boolean useCallLimitsPolicy { get { return this.useCallLimitsPolicyField; } set { this.useCallLimitsPolicyField = value; } }

        private Boolean useMaxSimultaneousCallsField;
        public Boolean useMaxSimultaneousCalls { get { return this.useMaxSimultaneousCallsField; } set { this.useMaxSimultaneousCallsField = value; } }

        private Int32 maxSimultaneousCallsField;
        public Int32 maxSimultaneousCalls { get { return this.maxSimultaneousCallsField; } set { this.maxSimultaneousCallsField = value; } }

        private Boolean useMaxSimultaneousVideoCallsField;
        public Boolean useMaxSimultaneousVideoCalls { get { return this.useMaxSimultaneousVideoCallsField; } set { this.useMaxSimultaneousVideoCallsField = value; } }

        private Int32 maxSimultaneousVideoCallsField;
        public Int32 maxSimultaneousVideoCalls { get { return this.maxSimultaneousVideoCallsField; } set { this.maxSimultaneousVideoCallsField = value; } }

        private Boolean useMaxCallTimeForAnsweredCallsField;
        public Boolean useMaxCallTimeForAnsweredCalls { get { return this.useMaxCallTimeForAnsweredCallsField; } set { this.useMaxCallTimeForAnsweredCallsField = value; } }

        private Int32 maxCallTimeForAnsweredCallsMinutesField;
        public Int32 maxCallTimeForAnsweredCallsMinutes { get { return this.maxCallTimeForAnsweredCallsMinutesField; } set { this.maxCallTimeForAnsweredCallsMinutesField = value; } }

        private Boolean useMaxCallTimeForUnansweredCallsField;
        public Boolean useMaxCallTimeForUnansweredCalls { get { return this.useMaxCallTimeForUnansweredCallsField; } set { this.useMaxCallTimeForUnansweredCallsField = value; } }

        private Int32 maxCallTimeForUnansweredCallsMinutesField;
        public Int32 maxCallTimeForUnansweredCallsMinutes { get { return this.maxCallTimeForUnansweredCallsMinutesField; } set { this.maxCallTimeForUnansweredCallsMinutesField = value; } }

        private Boolean useTranslationRoutingPolicyField;
        public Boolean useTranslationRoutingPolicy { get { return this.useTranslationRoutingPolicyField; } set { this.useTranslationRoutingPolicyField = value; } }

        private NetworkUsageSelection networkUsageSelectionField;
        public NetworkUsageSelection networkUsageSelection { get { return this.networkUsageSelectionField; } set { this.networkUsageSelectionField = value; } }

        private Boolean enableEnterpriseExtensionDialingField;
        public Boolean enableEnterpriseExtensionDialing { get { return this.enableEnterpriseExtensionDialingField; } set { this.enableEnterpriseExtensionDialingField = value; } }

        private Boolean enforceGroupCallingLineIdentityRestrictionField;
        public Boolean enforceGroupCallingLineIdentityRestriction { get { return this.enforceGroupCallingLineIdentityRestrictionField; } set { this.enforceGroupCallingLineIdentityRestrictionField = value; } }

        private Boolean enforceEnterpriseCallingLineIdentityRestrictionField;
        public Boolean enforceEnterpriseCallingLineIdentityRestriction { get { return this.enforceEnterpriseCallingLineIdentityRestrictionField; } set { this.enforceEnterpriseCallingLineIdentityRestrictionField = value; } }

        private Boolean allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        public Boolean allowEnterpriseGroupCallTypingForPrivateDialingPlan { get { return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField; } set { this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField = value; } }

        private Boolean allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        public Boolean allowEnterpriseGroupCallTypingForPublicDialingPlan { get { return this.allowEnterpriseGroupCallTypingForPublicDialingPlanField; } set { this.allowEnterpriseGroupCallTypingForPublicDialingPlanField = value; } }

        private Boolean overrideCLIDRestrictionForPrivateCallCategoryField;
        public Boolean overrideCLIDRestrictionForPrivateCallCategory { get { return this.overrideCLIDRestrictionForPrivateCallCategoryField; } set { this.overrideCLIDRestrictionForPrivateCallCategoryField = value; } }

        private Boolean useEnterpriseCLIDForPrivateCallCategoryField;
        public Boolean useEnterpriseCLIDForPrivateCallCategory { get { return this.useEnterpriseCLIDForPrivateCallCategoryField; } set { this.useEnterpriseCLIDForPrivateCallCategoryField = value; } }
    }
    #endregion
}
