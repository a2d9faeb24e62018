namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallProcessingModifyPolicyRequest14 : OCIRequest {
        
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
        
        private bool enforceEnterpriseCallingLineIdentityRestrictionField;
        
        private bool enforceEnterpriseCallingLineIdentityRestrictionFieldSpecified;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanFieldSpecified;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified;
        
        private bool overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlanField;
        
        private bool overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlanFieldSpecified;
        
        private bool enableEnterpriseExtensionDialingField;
        
        private bool enableEnterpriseExtensionDialingFieldSpecified;
        
        private string conferenceURIField;
        
        private int maxConferencePartiesField;
        
        private bool maxConferencePartiesFieldSpecified;
        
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
        
        private CLIDPolicy clidPolicyField;
        
        private bool clidPolicyFieldSpecified;
        
        private CLIDPolicy emergencyClidPolicyField;
        
        private bool emergencyClidPolicyFieldSpecified;
        
        private bool allowAlternateNumbersForRedirectingIdentityField;
        
        private bool allowAlternateNumbersForRedirectingIdentityFieldSpecified;
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxSimultaneousCallsSpecified {
            get {
                return this.useMaxSimultaneousCallsFieldSpecified;
            }
            set {
                this.useMaxSimultaneousCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSimultaneousCallsSpecified {
            get {
                return this.maxSimultaneousCallsFieldSpecified;
            }
            set {
                this.maxSimultaneousCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxSimultaneousVideoCallsSpecified {
            get {
                return this.useMaxSimultaneousVideoCallsFieldSpecified;
            }
            set {
                this.useMaxSimultaneousVideoCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSimultaneousVideoCallsSpecified {
            get {
                return this.maxSimultaneousVideoCallsFieldSpecified;
            }
            set {
                this.maxSimultaneousVideoCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCallTimeForUnansweredCallsMinutesSpecified {
            get {
                return this.maxCallTimeForUnansweredCallsMinutesFieldSpecified;
            }
            set {
                this.maxCallTimeForUnansweredCallsMinutesFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaPolicySelectionSpecified {
            get {
                return this.mediaPolicySelectionFieldSpecified;
            }
            set {
                this.mediaPolicySelectionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string supportedMediaSetName {
            get {
                return this.supportedMediaSetNameField;
            }
            set {
                this.supportedMediaSetNameField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkUsageSelectionSpecified {
            get {
                return this.networkUsageSelectionFieldSpecified;
            }
            set {
                this.networkUsageSelectionFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowEnterpriseGroupCallTypingForPublicDialingPlanSpecified {
            get {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlan {
            get {
                return this.overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlanField;
            }
            set {
                this.overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlanSpecified {
            get {
                return this.overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlanFieldSpecified;
            }
            set {
                this.overrideCLIDRestrictionForExternalCallsViaPrivateDialingPlanFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableEnterpriseExtensionDialingSpecified {
            get {
                return this.enableEnterpriseExtensionDialingFieldSpecified;
            }
            set {
                this.enableEnterpriseExtensionDialingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string conferenceURI {
            get {
                return this.conferenceURIField;
            }
            set {
                this.conferenceURIField = value;
            }
        }
        
        /// <remarks/>
        public int maxConferenceParties {
            get {
                return this.maxConferencePartiesField;
            }
            set {
                this.maxConferencePartiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConferencePartiesSpecified {
            get {
                return this.maxConferencePartiesFieldSpecified;
            }
            set {
                this.maxConferencePartiesFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxRedirectionDepthSpecified {
            get {
                return this.maxRedirectionDepthFieldSpecified;
            }
            set {
                this.maxRedirectionDepthFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxConcurrentFindMeFollowMeInvocationsSpecified {
            get {
                return this.useMaxConcurrentFindMeFollowMeInvocationsFieldSpecified;
            }
            set {
                this.useMaxConcurrentFindMeFollowMeInvocationsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConcurrentFindMeFollowMeInvocationsSpecified {
            get {
                return this.maxConcurrentFindMeFollowMeInvocationsFieldSpecified;
            }
            set {
                this.maxConcurrentFindMeFollowMeInvocationsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CLIDPolicy clidPolicy {
            get {
                return this.clidPolicyField;
            }
            set {
                this.clidPolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clidPolicySpecified {
            get {
                return this.clidPolicyFieldSpecified;
            }
            set {
                this.clidPolicyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CLIDPolicy emergencyClidPolicy {
            get {
                return this.emergencyClidPolicyField;
            }
            set {
                this.emergencyClidPolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emergencyClidPolicySpecified {
            get {
                return this.emergencyClidPolicyFieldSpecified;
            }
            set {
                this.emergencyClidPolicyFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowAlternateNumbersForRedirectingIdentitySpecified {
            get {
                return this.allowAlternateNumbersForRedirectingIdentityFieldSpecified;
            }
            set {
                this.allowAlternateNumbersForRedirectingIdentityFieldSpecified = value;
            }
        }
    }
}
