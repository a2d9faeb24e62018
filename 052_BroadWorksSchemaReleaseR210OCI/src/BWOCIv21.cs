namespace BroadWorksSchema.Release.R21_0.OCI {
	using System.Xml.Serialization;
	
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class SystemCallProcessingGetPolicyResponse19sp1 : OCIDataResponse {
		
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
		
		private bool blockCallingNameForExternalCallsField;
		
		private bool enableDialableCallerIDField;
		
		private bool allowConfigurableCLIDForRedirectingIdentityField;
		
		private EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicyField;
		
		private EnterpriseInternalCallsCLIDPolicy enterpriseGroupCallsCLIDPolicyField;
		
		private ServiceProviderInternalCallsCLIDPolicy serviceProviderGroupCallsCLIDPolicyField;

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
		public NetworkUsageSelection networkUsageSelection {
			get {
				return this.networkUsageSelectionField;
			}
			set {
				this.networkUsageSelectionField = value;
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
		public bool enableEnterpriseExtensionDialing {
			get {
				return this.enableEnterpriseExtensionDialingField;
			}
			set {
				this.enableEnterpriseExtensionDialingField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
		public CLIDPolicy clidPolicy {
			get {
				return this.clidPolicyField;
			}
			set {
				this.clidPolicyField = value;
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
		public bool allowAlternateNumbersForRedirectingIdentity {
			get {
				return this.allowAlternateNumbersForRedirectingIdentityField;
			}
			set {
				this.allowAlternateNumbersForRedirectingIdentityField = value;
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
		public bool enableDialableCallerID {
			get {
				return this.enableDialableCallerIDField;
			}
			set {
				this.enableDialableCallerIDField = value;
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
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class ServiceProviderCallProcessingGetPolicyResponse19sp1 : OCIDataResponse {
		
		private bool useServiceProviderDCLIDSettingField;
		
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
		
		private bool useEnterpriseCLIDForPrivateCallCategoryField;
		
		private bool enableEnterpriseExtensionDialingField;
		
		private bool enforceEnterpriseCallingLineIdentityRestrictionField;

		private ServiceProviderConferenceURISettingLevel useSettingLevelField;
		
		private string conferenceURIField;
		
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
		
		private bool blockCallingNameForExternalCallsField;
		
		private bool enableDialableCallerIDField;
		
		private bool allowConfigurableCLIDForRedirectingIdentityField;
		
		private EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicyField;
		
		private EnterpriseInternalCallsCLIDPolicy groupCallsCLIDPolicyField;

		/// <remarks/>
		public bool useServiceProviderDCLIDSetting {
			get {
				return this.useServiceProviderDCLIDSettingField;
			}
			set {
				this.useServiceProviderDCLIDSettingField = value;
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
		public NetworkUsageSelection networkUsageSelection {
			get {
				return this.networkUsageSelectionField;
			}
			set {
				this.networkUsageSelectionField = value;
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
		public bool enableEnterpriseExtensionDialing {
			get {
				return this.enableEnterpriseExtensionDialingField;
			}
			set {
				this.enableEnterpriseExtensionDialingField = value;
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
		public ServiceProviderConferenceURISettingLevel useSettingLevel {
			get {
				return this.useSettingLevelField;
			}
			set {
				this.useSettingLevelField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string conferenceURI {
			get {
				return this.conferenceURIField;
			}
			set {
				this.conferenceURIField = value;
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
		public CLIDPolicy clidPolicy {
			get {
				return this.clidPolicyField;
			}
			set {
				this.clidPolicyField = value;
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
		public bool allowAlternateNumbersForRedirectingIdentity {
			get {
				return this.allowAlternateNumbersForRedirectingIdentityField;
			}
			set {
				this.allowAlternateNumbersForRedirectingIdentityField = value;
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
		public bool enableDialableCallerID {
			get {
				return this.enableDialableCallerIDField;
			}
			set {
				this.enableDialableCallerIDField = value;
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
		public EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicy {
			get {
				return this.enterpriseCallsCLIDPolicyField;
			}
			set {
				this.enterpriseCallsCLIDPolicyField = value;
			}
		}
		
		/// <remarks/>
		public EnterpriseInternalCallsCLIDPolicy groupCallsCLIDPolicy {
			get {
				return this.groupCallsCLIDPolicyField;
			}
			set {
				this.groupCallsCLIDPolicyField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class GroupVoiceMessagingGroupGetVoicePortalResponse19sp1 : OCIDataResponse {
		
		private string serviceUserIdField;

		private ServiceInstanceReadProfile19sp1 serviceInstanceProfileField;
		
		private bool isActiveField;
		
		private bool enableExtendedScopeField;
		
		private bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;
		
		private bool useVoicePortalWizardField;

		private VoicePortalExternalRoutingScope voicePortalExternalRoutingScopeField;
		
		private bool useExternalRoutingField;
		
		private string externalRoutingAddressField;
		
		private string homeZoneNameField;
		
		private string networkClassOfServiceField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string serviceUserId {
			get {
				return this.serviceUserIdField;
			}
			set {
				this.serviceUserIdField = value;
			}
		}

		/// <remarks/>
		public ServiceInstanceReadProfile19sp1 serviceInstanceProfile {
			get {
				return this.serviceInstanceProfileField;
			}
			set {
				this.serviceInstanceProfileField = value;
			}
		}
		
		/// <remarks/>
		public bool isActive {
			get {
				return this.isActiveField;
			}
			set {
				this.isActiveField = value;
			}
		}
		
		/// <remarks/>
		public bool enableExtendedScope {
			get {
				return this.enableExtendedScopeField;
			}
			set {
				this.enableExtendedScopeField = value;
			}
		}
		
		/// <remarks/>
		public bool allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLogin {
			get {
				return this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField;
			}
			set {
				this.allowIdentificationByPhoneNumberOrVoiceMailAliasesOnLoginField = value;
			}
		}
		
		/// <remarks/>
		public bool useVoicePortalWizard {
			get {
				return this.useVoicePortalWizardField;
			}
			set {
				this.useVoicePortalWizardField = value;
			}
		}

		/// <remarks/>
		public VoicePortalExternalRoutingScope voicePortalExternalRoutingScope {
			get {
				return this.voicePortalExternalRoutingScopeField;
			}
			set {
				this.voicePortalExternalRoutingScopeField = value;
			}
		}
		
		/// <remarks/>
		public bool useExternalRouting {
			get {
				return this.useExternalRoutingField;
			}
			set {
				this.useExternalRoutingField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string externalRoutingAddress {
			get {
				return this.externalRoutingAddressField;
			}
			set {
				this.externalRoutingAddressField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string homeZoneName {
			get {
				return this.homeZoneNameField;
			}
			set {
				this.homeZoneNameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string networkClassOfService {
			get {
				return this.networkClassOfServiceField;
			}
			set {
				this.networkClassOfServiceField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class GroupSessionAdmissionControlGroupGetResponse21sp1 : OCIDataResponse {
		
		private int maxSessionField;
		
		private int maxUserOriginatingSessionsField;
		
		private bool maxUserOriginatingSessionsFieldSpecified;
		
		private int maxUserTerminatingSessionsField;
		
		private bool maxUserTerminatingSessionsFieldSpecified;
		
		private int reservedSessionField;
		
		private int reservedUserOriginatingSessionsField;
		
		private bool reservedUserOriginatingSessionsFieldSpecified;
		
		private int reservedUserTerminatingSessionsField;
		
		private bool reservedUserTerminatingSessionsFieldSpecified;
		
		private bool defaultGroupField;
		
		private bool countIntraSACGroupSessionsField;
		
		private AccessDevice[] devicesField;
		
		private bool blockEmergencyAndRepairCallsDueToSACLimitsField;
		
		private string mediaGroupNameField;

		/// <remarks/>
		public int maxSession {
			get {
				return this.maxSessionField;
			}
			set {
				this.maxSessionField = value;
			}
		}
		
		/// <remarks/>
		public int maxUserOriginatingSessions {
			get {
				return this.maxUserOriginatingSessionsField;
			}
			set {
				this.maxUserOriginatingSessionsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool maxUserOriginatingSessionsSpecified {
			get {
				return this.maxUserOriginatingSessionsFieldSpecified;
			}
			set {
				this.maxUserOriginatingSessionsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int maxUserTerminatingSessions {
			get {
				return this.maxUserTerminatingSessionsField;
			}
			set {
				this.maxUserTerminatingSessionsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool maxUserTerminatingSessionsSpecified {
			get {
				return this.maxUserTerminatingSessionsFieldSpecified;
			}
			set {
				this.maxUserTerminatingSessionsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int reservedSession {
			get {
				return this.reservedSessionField;
			}
			set {
				this.reservedSessionField = value;
			}
		}
		
		/// <remarks/>
		public int reservedUserOriginatingSessions {
			get {
				return this.reservedUserOriginatingSessionsField;
			}
			set {
				this.reservedUserOriginatingSessionsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool reservedUserOriginatingSessionsSpecified {
			get {
				return this.reservedUserOriginatingSessionsFieldSpecified;
			}
			set {
				this.reservedUserOriginatingSessionsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int reservedUserTerminatingSessions {
			get {
				return this.reservedUserTerminatingSessionsField;
			}
			set {
				this.reservedUserTerminatingSessionsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool reservedUserTerminatingSessionsSpecified {
			get {
				return this.reservedUserTerminatingSessionsFieldSpecified;
			}
			set {
				this.reservedUserTerminatingSessionsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool defaultGroup {
			get {
				return this.defaultGroupField;
			}
			set {
				this.defaultGroupField = value;
			}
		}
		
		/// <remarks/>
		public bool countIntraSACGroupSessions {
			get {
				return this.countIntraSACGroupSessionsField;
			}
			set {
				this.countIntraSACGroupSessionsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("devices")]
		public AccessDevice[] devices {
			get {
				return this.devicesField;
			}
			set {
				this.devicesField = value;
			}
		}
		
		/// <remarks/>
		public bool blockEmergencyAndRepairCallsDueToSACLimits {
			get {
				return this.blockEmergencyAndRepairCallsDueToSACLimitsField;
			}
			set {
				this.blockEmergencyAndRepairCallsDueToSACLimitsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string mediaGroupName {
			get {
				return this.mediaGroupNameField;
			}
			set {
				this.mediaGroupNameField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class GroupSessionAdmissionControlGroupGetResponse19sp1 : OCIDataResponse {
		
		private int maxSessionField;
		
		private int maxUserOriginatingSessionsField;
		
		private bool maxUserOriginatingSessionsFieldSpecified;
		
		private int maxUserTerminatingSessionsField;
		
		private bool maxUserTerminatingSessionsFieldSpecified;
		
		private int reservedSessionField;
		
		private int reservedUserOriginatingSessionsField;
		
		private bool reservedUserOriginatingSessionsFieldSpecified;
		
		private int reservedUserTerminatingSessionsField;
		
		private bool reservedUserTerminatingSessionsFieldSpecified;
		
		private bool defaultGroupField;
		
		private bool countIntraSACGroupSessionsField;
		
		private AccessDevice[] devicesField;
		
		private bool blockEmergencyAndRepairCallsDueToSACLimitsField;

		/// <remarks/>
		public int maxSession {
			get {
				return this.maxSessionField;
			}
			set {
				this.maxSessionField = value;
			}
		}
		
		/// <remarks/>
		public int maxUserOriginatingSessions {
			get {
				return this.maxUserOriginatingSessionsField;
			}
			set {
				this.maxUserOriginatingSessionsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool maxUserOriginatingSessionsSpecified {
			get {
				return this.maxUserOriginatingSessionsFieldSpecified;
			}
			set {
				this.maxUserOriginatingSessionsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int maxUserTerminatingSessions {
			get {
				return this.maxUserTerminatingSessionsField;
			}
			set {
				this.maxUserTerminatingSessionsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool maxUserTerminatingSessionsSpecified {
			get {
				return this.maxUserTerminatingSessionsFieldSpecified;
			}
			set {
				this.maxUserTerminatingSessionsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int reservedSession {
			get {
				return this.reservedSessionField;
			}
			set {
				this.reservedSessionField = value;
			}
		}
		
		/// <remarks/>
		public int reservedUserOriginatingSessions {
			get {
				return this.reservedUserOriginatingSessionsField;
			}
			set {
				this.reservedUserOriginatingSessionsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool reservedUserOriginatingSessionsSpecified {
			get {
				return this.reservedUserOriginatingSessionsFieldSpecified;
			}
			set {
				this.reservedUserOriginatingSessionsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int reservedUserTerminatingSessions {
			get {
				return this.reservedUserTerminatingSessionsField;
			}
			set {
				this.reservedUserTerminatingSessionsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool reservedUserTerminatingSessionsSpecified {
			get {
				return this.reservedUserTerminatingSessionsFieldSpecified;
			}
			set {
				this.reservedUserTerminatingSessionsFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool defaultGroup {
			get {
				return this.defaultGroupField;
			}
			set {
				this.defaultGroupField = value;
			}
		}
		
		/// <remarks/>
		public bool countIntraSACGroupSessions {
			get {
				return this.countIntraSACGroupSessionsField;
			}
			set {
				this.countIntraSACGroupSessionsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("devices")]
		public AccessDevice[] devices {
			get {
				return this.devicesField;
			}
			set {
				this.devicesField = value;
			}
		}
		
		/// <remarks/>
		public bool blockEmergencyAndRepairCallsDueToSACLimits {
			get {
				return this.blockEmergencyAndRepairCallsDueToSACLimitsField;
			}
			set {
				this.blockEmergencyAndRepairCallsDueToSACLimitsField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class GroupEnhancedCallLogsGetListResponse21sp1 : OCIDataResponse {
		
		private int totalNumberOfRowsField;
		
		private ExtendedMixedCallLogsEntry21sp1[] extendedCallLogField;
		
		/// <remarks/>
		public int totalNumberOfRows {
			get {
				return this.totalNumberOfRowsField;
			}
			set {
				this.totalNumberOfRowsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("extendedCallLog")]
		public ExtendedMixedCallLogsEntry21sp1[] extendedCallLog {
			get {
				return this.extendedCallLogField;
			}
			set {
				this.extendedCallLogField = value;
			}
		}
	}
}
