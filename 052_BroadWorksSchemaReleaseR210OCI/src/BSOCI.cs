namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallProcessingModifyPolicyRequest15sp2 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private bool useGroupCLIDSettingField;
        
        private bool useGroupCLIDSettingFieldSpecified;
        
        private bool useGroupMediaSettingField;
        
        private bool useGroupMediaSettingFieldSpecified;
        
        private bool useGroupCallLimitsSettingField;
        
        private bool useGroupCallLimitsSettingFieldSpecified;
        
        private bool useGroupTranslationRoutingSettingField;
        
        private bool useGroupTranslationRoutingSettingFieldSpecified;
        
        private bool useGroupDCLIDSettingField;
        
        private bool useGroupDCLIDSettingFieldSpecified;
        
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
        
        private MediaPolicySelection mediaPolicySelectionField;
        
        private bool mediaPolicySelectionFieldSpecified;
        
        private string supportedMediaSetNameField;
        
        private NetworkUsageSelection networkUsageSelectionField;
        
        private bool networkUsageSelectionFieldSpecified;
        
        private bool enforceGroupCallingLineIdentityRestrictionField;
        
        private bool enforceGroupCallingLineIdentityRestrictionFieldSpecified;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanFieldSpecified;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified;
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryField;
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified;
        
        private bool useEnterpriseCLIDForPrivateCallCategoryField;
        
        private bool useEnterpriseCLIDForPrivateCallCategoryFieldSpecified;
        
        private bool enableEnterpriseExtensionDialingField;
        
        private bool enableEnterpriseExtensionDialingFieldSpecified;
        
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
        
        private bool useMaxConcurrentFindMeFollowMeInvocationsField;
        
        private bool useMaxConcurrentFindMeFollowMeInvocationsFieldSpecified;
        
        private int maxConcurrentFindMeFollowMeInvocationsField;
        
        private bool maxConcurrentFindMeFollowMeInvocationsFieldSpecified;
        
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
        
        private bool enableDialableCallerIDField;
        
        private bool enableDialableCallerIDFieldSpecified;
        
        private bool allowConfigurableCLIDForRedirectingIdentityField;
        
        private bool allowConfigurableCLIDForRedirectingIdentityFieldSpecified;
        
        private bool allowDepartmentCLIDNameOverrideField;
        
        private bool allowDepartmentCLIDNameOverrideFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        public bool useGroupCLIDSetting {
            get {
                return this.useGroupCLIDSettingField;
            }
            set {
                this.useGroupCLIDSettingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useGroupCLIDSettingSpecified {
            get {
                return this.useGroupCLIDSettingFieldSpecified;
            }
            set {
                this.useGroupCLIDSettingFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useGroupMediaSettingSpecified {
            get {
                return this.useGroupMediaSettingFieldSpecified;
            }
            set {
                this.useGroupMediaSettingFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useGroupCallLimitsSettingSpecified {
            get {
                return this.useGroupCallLimitsSettingFieldSpecified;
            }
            set {
                this.useGroupCallLimitsSettingFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useGroupTranslationRoutingSettingSpecified {
            get {
                return this.useGroupTranslationRoutingSettingFieldSpecified;
            }
            set {
                this.useGroupTranslationRoutingSettingFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useGroupDCLIDSettingSpecified {
            get {
                return this.useGroupDCLIDSettingFieldSpecified;
            }
            set {
                this.useGroupDCLIDSettingFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxSimultaneousCallsSpecified {
            get {
                return this.useMaxSimultaneousCallsFieldSpecified;
            }
            set {
                this.useMaxSimultaneousCallsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSimultaneousCallsSpecified {
            get {
                return this.maxSimultaneousCallsFieldSpecified;
            }
            set {
                this.maxSimultaneousCallsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxSimultaneousVideoCallsSpecified {
            get {
                return this.useMaxSimultaneousVideoCallsFieldSpecified;
            }
            set {
                this.useMaxSimultaneousVideoCallsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSimultaneousVideoCallsSpecified {
            get {
                return this.maxSimultaneousVideoCallsFieldSpecified;
            }
            set {
                this.maxSimultaneousVideoCallsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxCallTimeForAnsweredCallsSpecified {
            get {
                return this.useMaxCallTimeForAnsweredCallsFieldSpecified;
            }
            set {
                this.useMaxCallTimeForAnsweredCallsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCallTimeForAnsweredCallsMinutesSpecified {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesFieldSpecified;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxCallTimeForUnansweredCallsSpecified {
            get {
                return this.useMaxCallTimeForUnansweredCallsFieldSpecified;
            }
            set {
                this.useMaxCallTimeForUnansweredCallsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCallTimeForUnansweredCallsMinutesSpecified {
            get {
                return this.maxCallTimeForUnansweredCallsMinutesFieldSpecified;
            }
            set {
                this.maxCallTimeForUnansweredCallsMinutesFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaPolicySelectionSpecified {
            get {
                return this.mediaPolicySelectionFieldSpecified;
            }
            set {
                this.mediaPolicySelectionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkUsageSelectionSpecified {
            get {
                return this.networkUsageSelectionFieldSpecified;
            }
            set {
                this.networkUsageSelectionFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enforceGroupCallingLineIdentityRestrictionSpecified {
            get {
                return this.enforceGroupCallingLineIdentityRestrictionFieldSpecified;
            }
            set {
                this.enforceGroupCallingLineIdentityRestrictionFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowEnterpriseGroupCallTypingForPrivateDialingPlanSpecified {
            get {
                return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanFieldSpecified;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPrivateDialingPlanFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowEnterpriseGroupCallTypingForPublicDialingPlanSpecified {
            get {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableEnterpriseExtensionDialingSpecified {
            get {
                return this.enableEnterpriseExtensionDialingFieldSpecified;
            }
            set {
                this.enableEnterpriseExtensionDialingFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxConcurrentRedirectedCallsSpecified {
            get {
                return this.useMaxConcurrentRedirectedCallsFieldSpecified;
            }
            set {
                this.useMaxConcurrentRedirectedCallsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConcurrentRedirectedCallsSpecified {
            get {
                return this.maxConcurrentRedirectedCallsFieldSpecified;
            }
            set {
                this.maxConcurrentRedirectedCallsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxFindMeFollowMeDepthSpecified {
            get {
                return this.useMaxFindMeFollowMeDepthFieldSpecified;
            }
            set {
                this.useMaxFindMeFollowMeDepthFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFindMeFollowMeDepthSpecified {
            get {
                return this.maxFindMeFollowMeDepthFieldSpecified;
            }
            set {
                this.maxFindMeFollowMeDepthFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxRedirectionDepthSpecified {
            get {
                return this.maxRedirectionDepthFieldSpecified;
            }
            set {
                this.maxRedirectionDepthFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxConcurrentFindMeFollowMeInvocationsSpecified {
            get {
                return this.useMaxConcurrentFindMeFollowMeInvocationsFieldSpecified;
            }
            set {
                this.useMaxConcurrentFindMeFollowMeInvocationsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConcurrentFindMeFollowMeInvocationsSpecified {
            get {
                return this.maxConcurrentFindMeFollowMeInvocationsFieldSpecified;
            }
            set {
                this.maxConcurrentFindMeFollowMeInvocationsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clidPolicySpecified {
            get {
                return this.clidPolicyFieldSpecified;
            }
            set {
                this.clidPolicyFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emergencyClidPolicySpecified {
            get {
                return this.emergencyClidPolicyFieldSpecified;
            }
            set {
                this.emergencyClidPolicyFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowAlternateNumbersForRedirectingIdentitySpecified {
            get {
                return this.allowAlternateNumbersForRedirectingIdentityFieldSpecified;
            }
            set {
                this.allowAlternateNumbersForRedirectingIdentityFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useGroupNameSpecified {
            get {
                return this.useGroupNameFieldSpecified;
            }
            set {
                this.useGroupNameFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool blockCallingNameForExternalCallsSpecified {
            get {
                return this.blockCallingNameForExternalCallsFieldSpecified;
            }
            set {
                this.blockCallingNameForExternalCallsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDialableCallerIDSpecified {
            get {
                return this.enableDialableCallerIDFieldSpecified;
            }
            set {
                this.enableDialableCallerIDFieldSpecified = value;
            }
        }
        
        public bool allowConfigurableCLIDForRedirectingIdentity {
            get {
                return this.allowConfigurableCLIDForRedirectingIdentityField;
            }
            set {
                this.allowConfigurableCLIDForRedirectingIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowConfigurableCLIDForRedirectingIdentitySpecified {
            get {
                return this.allowConfigurableCLIDForRedirectingIdentityFieldSpecified;
            }
            set {
                this.allowConfigurableCLIDForRedirectingIdentityFieldSpecified = value;
            }
        }
        
        public bool allowDepartmentCLIDNameOverride {
            get {
                return this.allowDepartmentCLIDNameOverrideField;
            }
            set {
                this.allowDepartmentCLIDNameOverrideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowDepartmentCLIDNameOverrideSpecified {
            get {
                return this.allowDepartmentCLIDNameOverrideFieldSpecified;
            }
            set {
                this.allowDepartmentCLIDNameOverrideFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallProcessingGetPolicyRequest18 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupBroadWorksMobileManagerSendCarrierFilesRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string emailToField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string emailTo {
            get {
                return this.emailToField;
            }
            set {
                this.emailToField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupBroadWorksMobileManagerModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private byte[] informationFileField;
        
        private byte[] certificateFileField;
        
        private bool localToCarrierField;
        
        private bool localToCarrierFieldSpecified;
        
        private bool maxTxPerSecondEnabledField;
        
        private bool maxTxPerSecondEnabledFieldSpecified;
        
        private int maxTxPerSecondField;
        
        private bool maxTxPerSecondFieldSpecified;
        
        private bool tldnEnabledField;
        
        private bool tldnEnabledFieldSpecified;
        
        private bool genericNumberEnabledField;
        
        private bool genericNumberEnabledFieldSpecified;
        
        private bool mobileStateCheckEnabledField;
        
        private bool mobileStateCheckEnabledFieldSpecified;
        
        private bool locationBasedServicesEnabledField;
        
        private bool locationBasedServicesEnabledFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] informationFile {
            get {
                return this.informationFileField;
            }
            set {
                this.informationFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] certificateFile {
            get {
                return this.certificateFileField;
            }
            set {
                this.certificateFileField = value;
            }
        }
        
        public bool localToCarrier {
            get {
                return this.localToCarrierField;
            }
            set {
                this.localToCarrierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localToCarrierSpecified {
            get {
                return this.localToCarrierFieldSpecified;
            }
            set {
                this.localToCarrierFieldSpecified = value;
            }
        }
        
        public bool maxTxPerSecondEnabled {
            get {
                return this.maxTxPerSecondEnabledField;
            }
            set {
                this.maxTxPerSecondEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxTxPerSecondEnabledSpecified {
            get {
                return this.maxTxPerSecondEnabledFieldSpecified;
            }
            set {
                this.maxTxPerSecondEnabledFieldSpecified = value;
            }
        }
        
        public int maxTxPerSecond {
            get {
                return this.maxTxPerSecondField;
            }
            set {
                this.maxTxPerSecondField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxTxPerSecondSpecified {
            get {
                return this.maxTxPerSecondFieldSpecified;
            }
            set {
                this.maxTxPerSecondFieldSpecified = value;
            }
        }
        
        public bool tldnEnabled {
            get {
                return this.tldnEnabledField;
            }
            set {
                this.tldnEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tldnEnabledSpecified {
            get {
                return this.tldnEnabledFieldSpecified;
            }
            set {
                this.tldnEnabledFieldSpecified = value;
            }
        }
        
        public bool genericNumberEnabled {
            get {
                return this.genericNumberEnabledField;
            }
            set {
                this.genericNumberEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool genericNumberEnabledSpecified {
            get {
                return this.genericNumberEnabledFieldSpecified;
            }
            set {
                this.genericNumberEnabledFieldSpecified = value;
            }
        }
        
        public bool mobileStateCheckEnabled {
            get {
                return this.mobileStateCheckEnabledField;
            }
            set {
                this.mobileStateCheckEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobileStateCheckEnabledSpecified {
            get {
                return this.mobileStateCheckEnabledFieldSpecified;
            }
            set {
                this.mobileStateCheckEnabledFieldSpecified = value;
            }
        }
        
        public bool locationBasedServicesEnabled {
            get {
                return this.locationBasedServicesEnabledField;
            }
            set {
                this.locationBasedServicesEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationBasedServicesEnabledSpecified {
            get {
                return this.locationBasedServicesEnabledFieldSpecified;
            }
            set {
                this.locationBasedServicesEnabledFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupBroadWorksMobileManagerModifyHomeZoneRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string homeZoneIdField;
        
        private string homeZoneDomainNameField;
        
        private string mobileCountryCodeField;
        
        private string mobileNetworkCodeField;
        
        private string locationAreaCodeField;
        
        private string cellIdentityField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        public string homeZoneId {
            get {
                return this.homeZoneIdField;
            }
            set {
                this.homeZoneIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string homeZoneDomainName {
            get {
                return this.homeZoneDomainNameField;
            }
            set {
                this.homeZoneDomainNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobileCountryCode {
            get {
                return this.mobileCountryCodeField;
            }
            set {
                this.mobileCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobileNetworkCode {
            get {
                return this.mobileNetworkCodeField;
            }
            set {
                this.mobileNetworkCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string locationAreaCode {
            get {
                return this.locationAreaCodeField;
            }
            set {
                this.locationAreaCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string cellIdentity {
            get {
                return this.cellIdentityField;
            }
            set {
                this.cellIdentityField = value;
            }
        }
    }
}
