namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallProcessingPolicyProfileVoicePortalProfileModifyRequest : OCIRequest {
        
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
        
        private int maxRedirectionDepthField;
        
        private bool maxRedirectionDepthFieldSpecified;
        
        private bool useTranslationRoutingPolicyField;
        
        private bool useTranslationRoutingPolicyFieldSpecified;
        
        private NetworkUsageSelection networkUsageSelectionField;
        
        private bool networkUsageSelectionFieldSpecified;
        
        private bool enableEnterpriseExtensionDialingField;
        
        private bool enableEnterpriseExtensionDialingFieldSpecified;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanFieldSpecified;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callProcessingPolicyProfileName {
            get {
                return this.callProcessingPolicyProfileNameField;
            }
            set {
                this.callProcessingPolicyProfileNameField = value;
            }
        }
        
        public bool useCLIDPolicy {
            get {
                return this.useCLIDPolicyField;
            }
            set {
                this.useCLIDPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useCLIDPolicySpecified {
            get {
                return this.useCLIDPolicyFieldSpecified;
            }
            set {
                this.useCLIDPolicyFieldSpecified = value;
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
        
        public EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicy {
            get {
                return this.enterpriseCallsCLIDPolicyField;
            }
            set {
                this.enterpriseCallsCLIDPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enterpriseCallsCLIDPolicySpecified {
            get {
                return this.enterpriseCallsCLIDPolicyFieldSpecified;
            }
            set {
                this.enterpriseCallsCLIDPolicyFieldSpecified = value;
            }
        }
        
        public EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicy {
            get {
                return this.enterpriseGroupCallsCLIDPolicyField;
            }
            set {
                this.enterpriseGroupCallsCLIDPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enterpriseGroupCallsCLIDPolicySpecified {
            get {
                return this.enterpriseGroupCallsCLIDPolicyFieldSpecified;
            }
            set {
                this.enterpriseGroupCallsCLIDPolicyFieldSpecified = value;
            }
        }
        
        public ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicy {
            get {
                return this.serviceProviderGroupCallsCLIDPolicyField;
            }
            set {
                this.serviceProviderGroupCallsCLIDPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderGroupCallsCLIDPolicySpecified {
            get {
                return this.serviceProviderGroupCallsCLIDPolicyFieldSpecified;
            }
            set {
                this.serviceProviderGroupCallsCLIDPolicyFieldSpecified = value;
            }
        }
        
        public bool useCallLimitsPolicy {
            get {
                return this.useCallLimitsPolicyField;
            }
            set {
                this.useCallLimitsPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useCallLimitsPolicySpecified {
            get {
                return this.useCallLimitsPolicyFieldSpecified;
            }
            set {
                this.useCallLimitsPolicyFieldSpecified = value;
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
        
        public bool useTranslationRoutingPolicy {
            get {
                return this.useTranslationRoutingPolicyField;
            }
            set {
                this.useTranslationRoutingPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useTranslationRoutingPolicySpecified {
            get {
                return this.useTranslationRoutingPolicyFieldSpecified;
            }
            set {
                this.useTranslationRoutingPolicyFieldSpecified = value;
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
    }
}
