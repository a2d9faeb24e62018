namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Modify the System Call Processing Policies
    ///The response is either a SuccessResponse or an ErrorResponse.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallProcessingModifyPolicyRequest15 : OCIRequest {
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
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryField;
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified;
        
        private bool useEnterpriseCLIDForPrivateCallCategoryField;
        
        private bool useEnterpriseCLIDForPrivateCallCategoryFieldSpecified;
        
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
        
        private bool enableDialableCallerIDField;
        
        private bool enableDialableCallerIDFieldSpecified;
        
        private bool blockCallingNameForExternalCallsField;
        
        private bool blockCallingNameForExternalCallsFieldSpecified;
        
        private bool allowConfigurableCLIDForRedirectingIdentityField;
        
        private bool allowConfigurableCLIDForRedirectingIdentityFieldSpecified;
        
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
        public bool overrideCLIDRestrictionForPrivateCallCategory {
            get {
                return this.overrideCLIDRestrictionForPrivateCallCategoryField;
            }
            set {
                this.overrideCLIDRestrictionForPrivateCallCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overrideCLIDRestrictionForPrivateCallCategorySpecified {
            get {
                return this.overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified;
            }
            set {
                this.overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useEnterpriseCLIDForPrivateCallCategorySpecified {
            get {
                return this.useEnterpriseCLIDForPrivateCallCategoryFieldSpecified;
            }
            set {
                this.useEnterpriseCLIDForPrivateCallCategoryFieldSpecified = value;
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
        
        /// <remarks/>
        public bool enableDialableCallerID {
            get {
                return this.enableDialableCallerIDField;
            }
            set {
                this.enableDialableCallerIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDialableCallerIDSpecified {
            get {
                return this.enableDialableCallerIDFieldSpecified;
            }
            set {
                this.enableDialableCallerIDFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowConfigurableCLIDForRedirectingIdentitySpecified {
            get {
                return this.allowConfigurableCLIDForRedirectingIdentityFieldSpecified;
            }
            set {
                this.allowConfigurableCLIDForRedirectingIdentityFieldSpecified = value;
            }
        }
    }
    
    /// <summary>
    ///Request to get the System Call Processing Policies.
    ///The response is either SystemCallProcessingGetPolicyResponse17sp4 or ErrorResponse.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallProcessingGetPolicyRequest17sp4 : OCIRequest {
    }
    
    /// <summary>
    ///Request to get the System Call Processing Policies.
    ///The response is either SystemCallProcessingGetPolicyResponse17sp3 or ErrorResponse.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallProcessingGetPolicyRequest17sp3 : OCIRequest {
    }
    
    /// <summary>
    ///Modify an entry in the BroadWorksDiameter Routing Realm.
    ///The response is either SuccessResponse or ErrorResponse.
    ///Note: This command is only required to support MAP to protocol over Diameter interface, and will not be supported elsewhere.
    ///Replaced by: BroadworksDiameterClientRealmModifyRequest
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBwDiameterRoutingRealmModifyRequest : OCIRequest {
        private BwDiameterPeerInstance instanceField;
        
        private string realmField;
        
        private BwDiameterApplicationId applicationIdField;
        
        private bool defaultField;
        
        private bool defaultFieldSpecified;
        
        /// <remarks/>
        public BwDiameterPeerInstance instance {
            get {
                return this.instanceField;
            }
            set {
                this.instanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string realm {
            get {
                return this.realmField;
            }
            set {
                this.realmField = value;
            }
        }
        
        /// <remarks/>
        public BwDiameterApplicationId applicationId {
            get {
                return this.applicationIdField;
            }
            set {
                this.applicationIdField = value;
            }
        }
        
        /// <remarks/>
        public bool @default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultSpecified {
            get {
                return this.defaultFieldSpecified;
            }
            set {
                this.defaultFieldSpecified = value;
            }
        }
    }
    
    /// <summary>
    ///Get list of the BroadWorksDiameter Routing Realms.
    ///The response is either SystemBwDiameterRoutingRealmGetListResponse or ErrorResponse.
    ///Note: This command is only required to support MAP to protocol over Diameter interface, and will not be supported elsewhere.
    ///Replaced by: BroadworksDiameterClientRealmGetListRequest
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBwDiameterRoutingRealmGetListRequest : OCIRequest {
    }
    
    /// <summary>
    ///Delete an entry in the BroadWorks Diameter Routing Realm.
    ///The response is either SuccessResponse or ErrorResponse.
    ///Note: This command is only required to support MAP to protocol over Diameter interface, and will not be supported elsewhere.
    ///Replaced by: BroadworksDiameterClientRealmDeleteRequest
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBwDiameterRoutingRealmDeleteRequest : OCIRequest {
        private BwDiameterPeerInstance instanceField;
        
        private string realmField;
        
        private BwDiameterApplicationId applicationIdField;
        
        /// <remarks/>
        public BwDiameterPeerInstance instance {
            get {
                return this.instanceField;
            }
            set {
                this.instanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string realm {
            get {
                return this.realmField;
            }
            set {
                this.realmField = value;
            }
        }
        
        /// <remarks/>
        public BwDiameterApplicationId applicationId {
            get {
                return this.applicationIdField;
            }
            set {
                this.applicationIdField = value;
            }
        }
    }
    
    /// <summary>
    ///Add a new entry to the BroadWorksDiameter Routing Realm.
    ///The response is either SuccessResponse or ErrorResponse.
    ///Note: This command is only required to support MAP to protocol over Diameter interface, and will not be supported elsewhere.
    ///Replaced by: BroadworksDiameterClientRealmAddRequest
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBwDiameterRoutingRealmAddRequest : OCIRequest {
        private BwDiameterPeerInstance instanceField;
        
        private string realmField;
        
        private BwDiameterApplicationId applicationIdField;
        
        private bool defaultField;
        
        /// <remarks/>
        public BwDiameterPeerInstance instance {
            get {
                return this.instanceField;
            }
            set {
                this.instanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string realm {
            get {
                return this.realmField;
            }
            set {
                this.realmField = value;
            }
        }
        
        /// <remarks/>
        public BwDiameterApplicationId applicationId {
            get {
                return this.applicationIdField;
            }
            set {
                this.applicationIdField = value;
            }
        }
        
        /// <remarks/>
        public bool @default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
            }
        }
    }
    
    /// <summary>
    ///Modify an entry in the BroadWorks Diameter Routing Peer.
    ///The response is either SuccessResponse or ErrorResponse.
    ///Note: This command is only required to support MAP to protocol over Diameter interface, and will not be supported elsewhere.
    ///Replaced by: BroadworksDiameterClientRealmPeerModifyRequest
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBwDiameterRoutingPeerModifyRequest : OCIRequest {
        private BwDiameterPeerInstance instanceField;
        
        private string realmField;
        
        private BwDiameterApplicationId applicationIdField;
        
        private string identityField;
        
        private int priorityField;
        
        private bool priorityFieldSpecified;
        
        private int weightField;
        
        private bool weightFieldSpecified;
        
        /// <remarks/>
        public BwDiameterPeerInstance instance {
            get {
                return this.instanceField;
            }
            set {
                this.instanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string realm {
            get {
                return this.realmField;
            }
            set {
                this.realmField = value;
            }
        }
        
        /// <remarks/>
        public BwDiameterApplicationId applicationId {
            get {
                return this.applicationIdField;
            }
            set {
                this.applicationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string identity {
            get {
                return this.identityField;
            }
            set {
                this.identityField = value;
            }
        }
        
        /// <remarks/>
        public int priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prioritySpecified {
            get {
                return this.priorityFieldSpecified;
            }
            set {
                this.priorityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weightSpecified {
            get {
                return this.weightFieldSpecified;
            }
            set {
                this.weightFieldSpecified = value;
            }
        }
    }
    
    /// <summary>
    ///Get a list of BroadWorks Diameter Routing Peers.
    ///The response is either SystemBwDiameterRoutingPeerGetListResponse or ErrorResponse.
    ///Note: This command is only required to support MAP to protocol over Diameter interface, and will not be supported elsewhere.
    ///Replaced by: BroadworksDiameterClientRealmPeerGetListRequest
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBwDiameterRoutingPeerGetListRequest : OCIRequest {
    }
    
    /// <summary>
    ///Delete an entry in the BroadWorks Diameter Routing Peer.
    ///The response is either SuccessResponse or ErrorResponse.
    ///Note: This command is only required to support MAP to protocol over Diameter interface, and will not be supported elsewhere.
    ///Replaced by: BroadworksDiameterClientRealmPeerDeleteRequest
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBwDiameterRoutingPeerDeleteRequest : OCIRequest {
        private BwDiameterPeerInstance instanceField;
        
        private string realmField;
        
        private BwDiameterApplicationId applicationIdField;
        
        private string identityField;
        
        /// <remarks/>
        public BwDiameterPeerInstance instance {
            get {
                return this.instanceField;
            }
            set {
                this.instanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string realm {
            get {
                return this.realmField;
            }
            set {
                this.realmField = value;
            }
        }
        
        /// <remarks/>
        public BwDiameterApplicationId applicationId {
            get {
                return this.applicationIdField;
            }
            set {
                this.applicationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string identity {
            get {
                return this.identityField;
            }
            set {
                this.identityField = value;
            }
        }
    }
    
    /// <summary>
    ///Add a new entry to the BroadWorks Diameter Routing Peer.
    ///The response is either SuccessResponse or ErrorResponse.
    ///Note: This command is only required to support MAP to protocol over Diameter interface, and will not be supported elsewhere.
    ///Replaced by: BroadworksDiameterClientRealmPeerAddRequest
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBwDiameterRoutingPeerAddRequest : OCIRequest {
        private BwDiameterPeerInstance instanceField;
        
        private string realmField;
        
        private BwDiameterApplicationId applicationIdField;
        
        private string identityField;
        
        private int priorityField;
        
        private int weightField;
        
        /// <remarks/>
        public BwDiameterPeerInstance instance {
            get {
                return this.instanceField;
            }
            set {
                this.instanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string realm {
            get {
                return this.realmField;
            }
            set {
                this.realmField = value;
            }
        }
        
        /// <remarks/>
        public BwDiameterApplicationId applicationId {
            get {
                return this.applicationIdField;
            }
            set {
                this.applicationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string identity {
            get {
                return this.identityField;
            }
            set {
                this.identityField = value;
            }
        }
        
        /// <remarks/>
        public int priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        public int weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
    }
    
    /// <summary>
    ///Modify a BroadWorks Diameter Peer.
    ///The response is either SuccessResponse or ErrorResponse.
    ///Note: This command is only required to support MAP to protocol over Diameter interface, and will not be supported elsewhere.
    ///Replaced by: BroadworksDiameterClientPeerModifyRequest
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBwDiameterPeerModifyRequest : OCIRequest {
        private BwDiameterPeerInstance instanceField;
        
        private string identityField;
        
        private string ipAddressField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        /// <remarks/>
        public BwDiameterPeerInstance instance {
            get {
                return this.instanceField;
            }
            set {
                this.instanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string identity {
            get {
                return this.identityField;
            }
            set {
                this.identityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        /// <remarks/>
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
    }
    
    /// <summary>
    ///Get list of the BroadWorks Diameter Peer.
    ///The response is either SystemBwDiameterPeerGetListResponse or ErrorResponse.
    ///Note: This command is only required to support MAP to protocol over Diameter interface, and will not be supported elsewhere.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBwDiameterPeerGetListRequest : OCIRequest {
    }
}
