namespace BroadWorksSchema.Release.R21_0.OCI
{
	using System.Xml.Serialization;
	using System;
	
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupPortalPasscodeRulesModifyRequest : OCIRequest
	{
		private string serviceProviderIdField;
		private string groupIdField;
		private GroupPasscodeRulesLevel useRuleLevelField;
		private bool useRuleLevelFieldSpecified;
		private bool disallowRepeatedDigitsField;
		private bool disallowRepeatedDigitsFieldSpecified;
		private int numberOfRepeatedDigitsField;
		private bool numberOfRepeatedDigitsFieldSpecified;
		private bool disallowRepeatedPatternsField;
		private bool disallowRepeatedPatternsFieldSpecified;
		private bool disallowContiguousSequencesField;
		private bool disallowContiguousSequencesFieldSpecified;
		private int numberOfAscendingDigitsField;
		private bool numberOfAscendingDigitsFieldSpecified;
		private int numberOfDescendingDigitsField;
		private bool numberOfDescendingDigitsFieldSpecified;
		private bool disallowUserNumberField;
		private bool disallowUserNumberFieldSpecified;
		private bool disallowReversedUserNumberField;
		private bool disallowReversedUserNumberFieldSpecified;
		private bool disallowOldPasscodeField;
		private bool disallowOldPasscodeFieldSpecified;
		private int numberOfPreviousPasscodesField;
		private bool numberOfPreviousPasscodesFieldSpecified;
		private bool disallowReversedOldPasscodeField;
		private bool disallowReversedOldPasscodeFieldSpecified;
		private int minCodeLengthField;
		private bool minCodeLengthFieldSpecified;
		private int maxCodeLengthField;
		private bool maxCodeLengthFieldSpecified;
		private bool disableLoginAfterMaxFailedLoginAttemptsField;
		private bool disableLoginAfterMaxFailedLoginAttemptsFieldSpecified;
		private int maxFailedLoginAttemptsField;
		private bool maxFailedLoginAttemptsFieldSpecified;
		private bool expirePasswordField;
		private bool expirePasswordFieldSpecified;
		private int passcodeExpiresDaysField;
		private bool passcodeExpiresDaysFieldSpecified;
		private bool sendLoginDisabledNotifyEmailField;
		private bool sendLoginDisabledNotifyEmailFieldSpecified;
		private string loginDisabledNotifyEmailAddressField;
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
		public GroupPasscodeRulesLevel useRuleLevel {
			get {
				return this.useRuleLevelField;
			}
			set {
				this.useRuleLevelField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool useRuleLevelSpecified {
			get {
				return this.useRuleLevelFieldSpecified;
			}
			set {
				this.useRuleLevelFieldSpecified = value;
			}
		}
		public bool disallowRepeatedDigits {
			get {
				return this.disallowRepeatedDigitsField;
			}
			set {
				this.disallowRepeatedDigitsField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowRepeatedDigitsSpecified {
			get {
				return this.disallowRepeatedDigitsFieldSpecified;
			}
			set {
				this.disallowRepeatedDigitsFieldSpecified = value;
			}
		}
		public int numberOfRepeatedDigits {
			get {
				return this.numberOfRepeatedDigitsField;
			}
			set {
				this.numberOfRepeatedDigitsField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool numberOfRepeatedDigitsSpecified {
			get {
				return this.numberOfRepeatedDigitsFieldSpecified;
			}
			set {
				this.numberOfRepeatedDigitsFieldSpecified = value;
			}
		}
		public bool disallowRepeatedPatterns {
			get {
				return this.disallowRepeatedPatternsField;
			}
			set {
				this.disallowRepeatedPatternsField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowRepeatedPatternsSpecified {
			get {
				return this.disallowRepeatedPatternsFieldSpecified;
			}
			set {
				this.disallowRepeatedPatternsFieldSpecified = value;
			}
		}
		public bool disallowContiguousSequences {
			get {
				return this.disallowContiguousSequencesField;
			}
			set {
				this.disallowContiguousSequencesField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowContiguousSequencesSpecified {
			get {
				return this.disallowContiguousSequencesFieldSpecified;
			}
			set {
				this.disallowContiguousSequencesFieldSpecified = value;
			}
		}
		public int numberOfAscendingDigits {
			get {
				return this.numberOfAscendingDigitsField;
			}
			set {
				this.numberOfAscendingDigitsField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool numberOfAscendingDigitsSpecified {
			get {
				return this.numberOfAscendingDigitsFieldSpecified;
			}
			set {
				this.numberOfAscendingDigitsFieldSpecified = value;
			}
		}
		public int numberOfDescendingDigits {
			get {
				return this.numberOfDescendingDigitsField;
			}
			set {
				this.numberOfDescendingDigitsField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool numberOfDescendingDigitsSpecified {
			get {
				return this.numberOfDescendingDigitsFieldSpecified;
			}
			set {
				this.numberOfDescendingDigitsFieldSpecified = value;
			}
		}
		public bool disallowUserNumber {
			get {
				return this.disallowUserNumberField;
			}
			set {
				this.disallowUserNumberField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowUserNumberSpecified {
			get {
				return this.disallowUserNumberFieldSpecified;
			}
			set {
				this.disallowUserNumberFieldSpecified = value;
			}
		}
		public bool disallowReversedUserNumber {
			get {
				return this.disallowReversedUserNumberField;
			}
			set {
				this.disallowReversedUserNumberField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowReversedUserNumberSpecified {
			get {
				return this.disallowReversedUserNumberFieldSpecified;
			}
			set {
				this.disallowReversedUserNumberFieldSpecified = value;
			}
		}
		public bool disallowOldPasscode {
			get {
				return this.disallowOldPasscodeField;
			}
			set {
				this.disallowOldPasscodeField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowOldPasscodeSpecified {
			get {
				return this.disallowOldPasscodeFieldSpecified;
			}
			set {
				this.disallowOldPasscodeFieldSpecified = value;
			}
		}
		public int numberOfPreviousPasscodes {
			get {
				return this.numberOfPreviousPasscodesField;
			}
			set {
				this.numberOfPreviousPasscodesField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool numberOfPreviousPasscodesSpecified {
			get {
				return this.numberOfPreviousPasscodesFieldSpecified;
			}
			set {
				this.numberOfPreviousPasscodesFieldSpecified = value;
			}
		}
		public bool disallowReversedOldPasscode {
			get {
				return this.disallowReversedOldPasscodeField;
			}
			set {
				this.disallowReversedOldPasscodeField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowReversedOldPasscodeSpecified {
			get {
				return this.disallowReversedOldPasscodeFieldSpecified;
			}
			set {
				this.disallowReversedOldPasscodeFieldSpecified = value;
			}
		}
		public int minCodeLength {
			get {
				return this.minCodeLengthField;
			}
			set {
				this.minCodeLengthField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool minCodeLengthSpecified {
			get {
				return this.minCodeLengthFieldSpecified;
			}
			set {
				this.minCodeLengthFieldSpecified = value;
			}
		}
		public int maxCodeLength {
			get {
				return this.maxCodeLengthField;
			}
			set {
				this.maxCodeLengthField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool maxCodeLengthSpecified {
			get {
				return this.maxCodeLengthFieldSpecified;
			}
			set {
				this.maxCodeLengthFieldSpecified = value;
			}
		}
		public bool disableLoginAfterMaxFailedLoginAttempts {
			get {
				return this.disableLoginAfterMaxFailedLoginAttemptsField;
			}
			set {
				this.disableLoginAfterMaxFailedLoginAttemptsField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disableLoginAfterMaxFailedLoginAttemptsSpecified {
			get {
				return this.disableLoginAfterMaxFailedLoginAttemptsFieldSpecified;
			}
			set {
				this.disableLoginAfterMaxFailedLoginAttemptsFieldSpecified = value;
			}
		}
		public int maxFailedLoginAttempts {
			get {
				return this.maxFailedLoginAttemptsField;
			}
			set {
				this.maxFailedLoginAttemptsField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool maxFailedLoginAttemptsSpecified {
			get {
				return this.maxFailedLoginAttemptsFieldSpecified;
			}
			set {
				this.maxFailedLoginAttemptsFieldSpecified = value;
			}
		}
		public bool expirePassword {
			get {
				return this.expirePasswordField;
			}
			set {
				this.expirePasswordField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool expirePasswordSpecified {
			get {
				return this.expirePasswordFieldSpecified;
			}
			set {
				this.expirePasswordFieldSpecified = value;
			}
		}
		public int passcodeExpiresDays {
			get {
				return this.passcodeExpiresDaysField;
			}
			set {
				this.passcodeExpiresDaysField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool passcodeExpiresDaysSpecified {
			get {
				return this.passcodeExpiresDaysFieldSpecified;
			}
			set {
				this.passcodeExpiresDaysFieldSpecified = value;
			}
		}
		public bool sendLoginDisabledNotifyEmail {
			get {
				return this.sendLoginDisabledNotifyEmailField;
			}
			set {
				this.sendLoginDisabledNotifyEmailField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool sendLoginDisabledNotifyEmailSpecified {
			get {
				return this.sendLoginDisabledNotifyEmailFieldSpecified;
			}
			set {
				this.sendLoginDisabledNotifyEmailFieldSpecified = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
		public string loginDisabledNotifyEmailAddress {
			get {
				return this.loginDisabledNotifyEmailAddressField;
			}
			set {
				this.loginDisabledNotifyEmailAddressField = value;
			}
		}
	}
	
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupPortalPasscodeRulesGetRequest19 : OCIRequest
	{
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
	
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupPolicyModifyRequest : OCIRequest
	{
		private string serviceProviderIdField;
		private string groupIdField;
		private GroupCallingPlanAccess callingPlanAccessField;
		private bool callingPlanAccessFieldSpecified;
		private GroupExtensionAccess extensionAccessField;
		private bool extensionAccessFieldSpecified;
		private GroupLDAPIntegrationAccess ldapIntegrationAccessField;
		private bool ldapIntegrationAccessFieldSpecified;
		private GroupVoiceMessagingAccess voiceMessagingAccessField;
		private bool voiceMessagingAccessFieldSpecified;
		private GroupDepartmentAdminUserAccess departmentAdminUserAccessField;
		private bool departmentAdminUserAccessFieldSpecified;
		private GroupDepartmentAdminTrunkGroupAccess departmentAdminTrunkGroupAccessField;
		private bool departmentAdminTrunkGroupAccessFieldSpecified;
		private GroupDepartmentAdminPhoneNumberExtensionAccess departmentAdminPhoneNumberExtensionAccessField;
		private bool departmentAdminPhoneNumberExtensionAccessFieldSpecified;
		private GroupDepartmentAdminCallingLineIdNumberAccess departmentAdminCallingLineIdNumberAccessField;
		private bool departmentAdminCallingLineIdNumberAccessFieldSpecified;
		private GroupUserAuthenticationAccess userAuthenticationAccessField;
		private bool userAuthenticationAccessFieldSpecified;
		private GroupUserGroupDirectoryAccess userGroupDirectoryAccessField;
		private bool userGroupDirectoryAccessFieldSpecified;
		private GroupUserProfileAccess userProfileAccessField;
		private bool userProfileAccessFieldSpecified;
		private GroupUserCallLogAccess userEnhancedCallLogAccessField;
		private bool userEnhancedCallLogAccessFieldSpecified;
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
		public GroupCallingPlanAccess callingPlanAccess {
			get {
				return this.callingPlanAccessField;
			}
			set {
				this.callingPlanAccessField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool callingPlanAccessSpecified {
			get {
				return this.callingPlanAccessFieldSpecified;
			}
			set {
				this.callingPlanAccessFieldSpecified = value;
			}
		}
		public GroupExtensionAccess extensionAccess {
			get {
				return this.extensionAccessField;
			}
			set {
				this.extensionAccessField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool extensionAccessSpecified {
			get {
				return this.extensionAccessFieldSpecified;
			}
			set {
				this.extensionAccessFieldSpecified = value;
			}
		}
		public GroupLDAPIntegrationAccess ldapIntegrationAccess {
			get {
				return this.ldapIntegrationAccessField;
			}
			set {
				this.ldapIntegrationAccessField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ldapIntegrationAccessSpecified {
			get {
				return this.ldapIntegrationAccessFieldSpecified;
			}
			set {
				this.ldapIntegrationAccessFieldSpecified = value;
			}
		}
		public GroupVoiceMessagingAccess voiceMessagingAccess {
			get {
				return this.voiceMessagingAccessField;
			}
			set {
				this.voiceMessagingAccessField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool voiceMessagingAccessSpecified {
			get {
				return this.voiceMessagingAccessFieldSpecified;
			}
			set {
				this.voiceMessagingAccessFieldSpecified = value;
			}
		}
		public GroupDepartmentAdminUserAccess departmentAdminUserAccess {
			get {
				return this.departmentAdminUserAccessField;
			}
			set {
				this.departmentAdminUserAccessField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool departmentAdminUserAccessSpecified {
			get {
				return this.departmentAdminUserAccessFieldSpecified;
			}
			set {
				this.departmentAdminUserAccessFieldSpecified = value;
			}
		}
		public GroupDepartmentAdminTrunkGroupAccess departmentAdminTrunkGroupAccess {
			get {
				return this.departmentAdminTrunkGroupAccessField;
			}
			set {
				this.departmentAdminTrunkGroupAccessField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool departmentAdminTrunkGroupAccessSpecified {
			get {
				return this.departmentAdminTrunkGroupAccessFieldSpecified;
			}
			set {
				this.departmentAdminTrunkGroupAccessFieldSpecified = value;
			}
		}
		public GroupDepartmentAdminPhoneNumberExtensionAccess departmentAdminPhoneNumberExtensionAccess {
			get {
				return this.departmentAdminPhoneNumberExtensionAccessField;
			}
			set {
				this.departmentAdminPhoneNumberExtensionAccessField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool departmentAdminPhoneNumberExtensionAccessSpecified {
			get {
				return this.departmentAdminPhoneNumberExtensionAccessFieldSpecified;
			}
			set {
				this.departmentAdminPhoneNumberExtensionAccessFieldSpecified = value;
			}
		}
		public GroupDepartmentAdminCallingLineIdNumberAccess departmentAdminCallingLineIdNumberAccess {
			get {
				return this.departmentAdminCallingLineIdNumberAccessField;
			}
			set {
				this.departmentAdminCallingLineIdNumberAccessField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool departmentAdminCallingLineIdNumberAccessSpecified {
			get {
				return this.departmentAdminCallingLineIdNumberAccessFieldSpecified;
			}
			set {
				this.departmentAdminCallingLineIdNumberAccessFieldSpecified = value;
			}
		}
		public GroupUserAuthenticationAccess userAuthenticationAccess {
			get {
				return this.userAuthenticationAccessField;
			}
			set {
				this.userAuthenticationAccessField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool userAuthenticationAccessSpecified {
			get {
				return this.userAuthenticationAccessFieldSpecified;
			}
			set {
				this.userAuthenticationAccessFieldSpecified = value;
			}
		}
		public GroupUserGroupDirectoryAccess userGroupDirectoryAccess {
			get {
				return this.userGroupDirectoryAccessField;
			}
			set {
				this.userGroupDirectoryAccessField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool userGroupDirectoryAccessSpecified {
			get {
				return this.userGroupDirectoryAccessFieldSpecified;
			}
			set {
				this.userGroupDirectoryAccessFieldSpecified = value;
			}
		}
		public GroupUserProfileAccess userProfileAccess {
			get {
				return this.userProfileAccessField;
			}
			set {
				this.userProfileAccessField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool userProfileAccessSpecified {
			get {
				return this.userProfileAccessFieldSpecified;
			}
			set {
				this.userProfileAccessFieldSpecified = value;
			}
		}
		public GroupUserCallLogAccess userEnhancedCallLogAccess {
			get {
				return this.userEnhancedCallLogAccessField;
			}
			set {
				this.userEnhancedCallLogAccessField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool userEnhancedCallLogAccessSpecified {
			get {
				return this.userEnhancedCallLogAccessFieldSpecified;
			}
			set {
				this.userEnhancedCallLogAccessFieldSpecified = value;
			}
		}
	}
	
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupPolicyGetRequest17 : OCIRequest
	{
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
	
	[System.SerializableAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupPhoneDirectoryGetListRequest18 : OCIRequest 
	{
		private string serviceProviderIdField;
		private string groupIdField;
		private bool isExtendedInfoRequestedField;
		private int responseSizeLimitField;
		private bool responseSizeLimitFieldSpecified;
		private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
		private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
		private SearchCriteriaDn[] searchCriteriaDnField;
		private SearchCriteriaGroupLocationCode[] searchCriteriaGroupLocationCodeField;
		private SearchCriteriaExtension[] searchCriteriaExtensionField;
		private SearchCriteriaMobilePhoneNumber[] searchCriteriaMobilePhoneNumberField;
		private SearchCriteriaEmailAddress[] searchCriteriaEmailAddressField;
		private SearchCriteriaYahooId[] searchCriteriaYahooIdField;
		private SearchCriteriaExactUserGroup searchCriteriaExactUserGroupField;
		private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;
		private SearchCriteriaUserId[] searchCriteriaUserIdField;
		private SearchCriteriaImpId[] searchCriteriaImpIdField;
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
		public bool isExtendedInfoRequested {
			get {
				return this.isExtendedInfoRequestedField;
			}
			set {
				this.isExtendedInfoRequestedField = value;
			}
		}
		public int responseSizeLimit {
			get {
				return this.responseSizeLimitField;
			}
			set {
				this.responseSizeLimitField = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool responseSizeLimitSpecified {
			get {
				return this.responseSizeLimitFieldSpecified;
			}
			set {
				this.responseSizeLimitFieldSpecified = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserLastName")]
		public SearchCriteriaUserLastName[] searchCriteriaUserLastName {
			get {
				return this.searchCriteriaUserLastNameField;
			}
			set {
				this.searchCriteriaUserLastNameField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserFirstName")]
		public SearchCriteriaUserFirstName[] searchCriteriaUserFirstName {
			get {
				return this.searchCriteriaUserFirstNameField;
			}
			set {
				this.searchCriteriaUserFirstNameField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaDn")]
		public SearchCriteriaDn[] searchCriteriaDn {
			get {
				return this.searchCriteriaDnField;
			}
			set {
				this.searchCriteriaDnField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupLocationCode")]
		public SearchCriteriaGroupLocationCode[] searchCriteriaGroupLocationCode {
			get {
				return this.searchCriteriaGroupLocationCodeField;
			}
			set {
				this.searchCriteriaGroupLocationCodeField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaExtension")]
		public SearchCriteriaExtension[] searchCriteriaExtension {
			get {
				return this.searchCriteriaExtensionField;
			}
			set {
				this.searchCriteriaExtensionField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaMobilePhoneNumber")]
		public SearchCriteriaMobilePhoneNumber[] searchCriteriaMobilePhoneNumber {
			get {
				return this.searchCriteriaMobilePhoneNumberField;
			}
			set {
				this.searchCriteriaMobilePhoneNumberField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaEmailAddress")]
		public SearchCriteriaEmailAddress[] searchCriteriaEmailAddress {
			get {
				return this.searchCriteriaEmailAddressField;
			}
			set {
				this.searchCriteriaEmailAddressField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaYahooId")]
		public SearchCriteriaYahooId[] searchCriteriaYahooId {
			get {
				return this.searchCriteriaYahooIdField;
			}
			set {
				this.searchCriteriaYahooIdField = value;
			}
		}
		public SearchCriteriaExactUserGroup searchCriteriaExactUserGroup {
			get {
				return this.searchCriteriaExactUserGroupField;
			}
			set {
				this.searchCriteriaExactUserGroupField = value;
			}
		}
		public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment {
			get {
				return this.searchCriteriaExactUserDepartmentField;
			}
			set {
				this.searchCriteriaExactUserDepartmentField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserId")]
		public SearchCriteriaUserId[] searchCriteriaUserId {
			get {
				return this.searchCriteriaUserIdField;
			}
			set {
				this.searchCriteriaUserIdField = value;
			}
		}
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaImpId")]
		public SearchCriteriaImpId[] searchCriteriaImpId {
			get {
				return this.searchCriteriaImpIdField;
			}
			set {
				this.searchCriteriaImpIdField = value;
			}
		}
	}
}
