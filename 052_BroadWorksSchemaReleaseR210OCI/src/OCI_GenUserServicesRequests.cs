using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
namespace BroadWorksSchema.Release.R21_0.OCI {
	using System;
	
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPushToTalkModifyRequest : OCIRequest {
		
		private string userIdField;
		
		private bool allowAutoAnswerField;
		
		private bool allowAutoAnswerFieldSpecified;
		
		private PushToTalkOutgoingConnectionSelection outgoingConnectionSelectionField;
		
		private bool outgoingConnectionSelectionFieldSpecified;
		
		private PushToTalkAccessListSelection accessListSelectionField;
		
		private bool accessListSelectionFieldSpecified;
		
		private string[] selectedUserIdListField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
		
		/// <remarks/>
		public bool allowAutoAnswer {
			get {
				return this.allowAutoAnswerField;
			}
			set {
				this.allowAutoAnswerField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool allowAutoAnswerSpecified {
			get {
				return this.allowAutoAnswerFieldSpecified;
			}
			set {
				this.allowAutoAnswerFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public PushToTalkOutgoingConnectionSelection outgoingConnectionSelection {
			get {
				return this.outgoingConnectionSelectionField;
			}
			set {
				this.outgoingConnectionSelectionField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool outgoingConnectionSelectionSpecified {
			get {
				return this.outgoingConnectionSelectionFieldSpecified;
			}
			set {
				this.outgoingConnectionSelectionFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public PushToTalkAccessListSelection accessListSelection {
			get {
				return this.accessListSelectionField;
			}
			set {
				this.accessListSelectionField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool accessListSelectionSpecified {
			get {
				return this.accessListSelectionFieldSpecified;
			}
			set {
				this.accessListSelectionFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[XmlArrayAttribute(IsNullable=true)]
		[XmlArrayItemAttribute("userId", DataType="token", IsNullable=false)]
		public string[] selectedUserIdList {
			get {
				return this.selectedUserIdListField;
			}
			set {
				this.selectedUserIdListField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPushToTalkGetRequest : OCIRequest {
		
		private string userIdField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPushToTalkGetAvailableUserListRequest : OCIRequest {
		
		private string userIdField;
		
		private int responseSizeLimitField;
		
		private bool responseSizeLimitFieldSpecified;
		
		private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
		
		private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
		
		private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;
		
		private SearchCriteriaExactUserGroup searchCriteriaExactUserGroupField;
		
		private SearchCriteriaUserId[] searchCriteriaUserIdField;
		
		private SearchCriteriaDn[] searchCriteriaDnField;
		
		private SearchCriteriaExtension[] searchCriteriaExtensionField;

		private SearchCriteriaImpId[] searchCriteriaImpIdField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
		
		/// <remarks/>
		public int responseSizeLimit {
			get {
				return this.responseSizeLimitField;
			}
			set {
				this.responseSizeLimitField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool responseSizeLimitSpecified {
			get {
				return this.responseSizeLimitFieldSpecified;
			}
			set {
				this.responseSizeLimitFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("searchCriteriaUserLastName")]
		public SearchCriteriaUserLastName[] searchCriteriaUserLastName {
			get {
				return this.searchCriteriaUserLastNameField;
			}
			set {
				this.searchCriteriaUserLastNameField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("searchCriteriaUserFirstName")]
		public SearchCriteriaUserFirstName[] searchCriteriaUserFirstName {
			get {
				return this.searchCriteriaUserFirstNameField;
			}
			set {
				this.searchCriteriaUserFirstNameField = value;
			}
		}
		
		/// <remarks/>
		public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment {
			get {
				return this.searchCriteriaExactUserDepartmentField;
			}
			set {
				this.searchCriteriaExactUserDepartmentField = value;
			}
		}
		
		/// <remarks/>
		public SearchCriteriaExactUserGroup searchCriteriaExactUserGroup {
			get {
				return this.searchCriteriaExactUserGroupField;
			}
			set {
				this.searchCriteriaExactUserGroupField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("searchCriteriaUserId")]
		public SearchCriteriaUserId[] searchCriteriaUserId {
			get {
				return this.searchCriteriaUserIdField;
			}
			set {
				this.searchCriteriaUserIdField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("searchCriteriaDn")]
		public SearchCriteriaDn[] searchCriteriaDn {
			get {
				return this.searchCriteriaDnField;
			}
			set {
				this.searchCriteriaDnField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("searchCriteriaExtension")]
		public SearchCriteriaExtension[] searchCriteriaExtension {
			get {
				return this.searchCriteriaExtensionField;
			}
			set {
				this.searchCriteriaExtensionField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("searchCriteriaImpId")]
		public SearchCriteriaImpId[] searchCriteriaImpId {
			get {
				return this.searchCriteriaImpIdField;
			}
			set {
				this.searchCriteriaImpIdField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPrivacyModifyRequest : OCIRequest {
		
		private string userIdField;
		
		private bool enableDirectoryPrivacyField;
		
		private bool enableDirectoryPrivacyFieldSpecified;
		
		private bool enableAutoAttendantExtensionDialingPrivacyField;
		
		private bool enableAutoAttendantExtensionDialingPrivacyFieldSpecified;
		
		private bool enableAutoAttendantNameDialingPrivacyField;
		
		private bool enableAutoAttendantNameDialingPrivacyFieldSpecified;
		
		private bool enablePhoneStatusPrivacyField;
		
		private bool enablePhoneStatusPrivacyFieldSpecified;
		
		private string[] permittedMonitorUserIdListField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
		
		/// <remarks/>
		public bool enableDirectoryPrivacy {
			get {
				return this.enableDirectoryPrivacyField;
			}
			set {
				this.enableDirectoryPrivacyField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool enableDirectoryPrivacySpecified {
			get {
				return this.enableDirectoryPrivacyFieldSpecified;
			}
			set {
				this.enableDirectoryPrivacyFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool enableAutoAttendantExtensionDialingPrivacy {
			get {
				return this.enableAutoAttendantExtensionDialingPrivacyField;
			}
			set {
				this.enableAutoAttendantExtensionDialingPrivacyField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool enableAutoAttendantExtensionDialingPrivacySpecified {
			get {
				return this.enableAutoAttendantExtensionDialingPrivacyFieldSpecified;
			}
			set {
				this.enableAutoAttendantExtensionDialingPrivacyFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool enableAutoAttendantNameDialingPrivacy {
			get {
				return this.enableAutoAttendantNameDialingPrivacyField;
			}
			set {
				this.enableAutoAttendantNameDialingPrivacyField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool enableAutoAttendantNameDialingPrivacySpecified {
			get {
				return this.enableAutoAttendantNameDialingPrivacyFieldSpecified;
			}
			set {
				this.enableAutoAttendantNameDialingPrivacyFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool enablePhoneStatusPrivacy {
			get {
				return this.enablePhoneStatusPrivacyField;
			}
			set {
				this.enablePhoneStatusPrivacyField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool enablePhoneStatusPrivacySpecified {
			get {
				return this.enablePhoneStatusPrivacyFieldSpecified;
			}
			set {
				this.enablePhoneStatusPrivacyFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[XmlArrayAttribute(IsNullable=true)]
		[XmlArrayItemAttribute("userId", DataType="token", IsNullable=false)]
		public string[] permittedMonitorUserIdList {
			get {
				return this.permittedMonitorUserIdListField;
			}
			set {
				this.permittedMonitorUserIdListField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPrivacyGetRequest13mp17 : OCIRequest {
		
		private string userIdField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPrivacyGetAvailableMonitorsUserListRequest : OCIRequest {
		
		private string userIdField;
		
		private int responseSizeLimitField;
		
		private bool responseSizeLimitFieldSpecified;
		
		private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
		
		private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
		
		private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;
		
		private SearchCriteriaExactUserGroup searchCriteriaExactUserGroupField;
		
		private SearchCriteriaUserId[] searchCriteriaUserIdField;
		
		private SearchCriteriaDn[] searchCriteriaDnField;
		
		private SearchCriteriaExtension[] searchCriteriaExtensionField;
		
		private SearchCriteriaImpId[] searchCriteriaImpIdField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
		
		/// <remarks/>
		public int responseSizeLimit {
			get {
				return this.responseSizeLimitField;
			}
			set {
				this.responseSizeLimitField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool responseSizeLimitSpecified {
			get {
				return this.responseSizeLimitFieldSpecified;
			}
			set {
				this.responseSizeLimitFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("searchCriteriaUserLastName")]
		public SearchCriteriaUserLastName[] searchCriteriaUserLastName {
			get {
				return this.searchCriteriaUserLastNameField;
			}
			set {
				this.searchCriteriaUserLastNameField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("searchCriteriaUserFirstName")]
		public SearchCriteriaUserFirstName[] searchCriteriaUserFirstName {
			get {
				return this.searchCriteriaUserFirstNameField;
			}
			set {
				this.searchCriteriaUserFirstNameField = value;
			}
		}
		
		/// <remarks/>
		public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment {
			get {
				return this.searchCriteriaExactUserDepartmentField;
			}
			set {
				this.searchCriteriaExactUserDepartmentField = value;
			}
		}
		
		/// <remarks/>
		public SearchCriteriaExactUserGroup searchCriteriaExactUserGroup {
			get {
				return this.searchCriteriaExactUserGroupField;
			}
			set {
				this.searchCriteriaExactUserGroupField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("searchCriteriaUserId")]
		public SearchCriteriaUserId[] searchCriteriaUserId {
			get {
				return this.searchCriteriaUserIdField;
			}
			set {
				this.searchCriteriaUserIdField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("searchCriteriaDn")]
		public SearchCriteriaDn[] searchCriteriaDn {
			get {
				return this.searchCriteriaDnField;
			}
			set {
				this.searchCriteriaDnField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("searchCriteriaExtension")]
		public SearchCriteriaExtension[] searchCriteriaExtension {
			get {
				return this.searchCriteriaExtensionField;
			}
			set {
				this.searchCriteriaExtensionField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("searchCriteriaImpId")]
		public SearchCriteriaImpId[] searchCriteriaImpId {
			get {
				return this.searchCriteriaImpIdField;
			}
			set {
				this.searchCriteriaImpIdField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class GroupServiceInstancePrivacyModifyRequest : OCIRequest {
		
		private string serviceUserIdField;
		
		private bool enableDirectoryPrivacyField;
		
		private bool enableDirectoryPrivacyFieldSpecified;
		
		private bool enableAutoAttendantExtensionDialingPrivacyField;
		
		private bool enableAutoAttendantExtensionDialingPrivacyFieldSpecified;
		
		private bool enableAutoAttendantNameDialingPrivacyField;
		
		private bool enableAutoAttendantNameDialingPrivacyFieldSpecified;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string serviceUserId {
			get {
				return this.serviceUserIdField;
			}
			set {
				this.serviceUserIdField = value;
			}
		}
		
		/// <remarks/>
		public bool enableDirectoryPrivacy {
			get {
				return this.enableDirectoryPrivacyField;
			}
			set {
				this.enableDirectoryPrivacyField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool enableDirectoryPrivacySpecified {
			get {
				return this.enableDirectoryPrivacyFieldSpecified;
			}
			set {
				this.enableDirectoryPrivacyFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool enableAutoAttendantExtensionDialingPrivacy {
			get {
				return this.enableAutoAttendantExtensionDialingPrivacyField;
			}
			set {
				this.enableAutoAttendantExtensionDialingPrivacyField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool enableAutoAttendantExtensionDialingPrivacySpecified {
			get {
				return this.enableAutoAttendantExtensionDialingPrivacyFieldSpecified;
			}
			set {
				this.enableAutoAttendantExtensionDialingPrivacyFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool enableAutoAttendantNameDialingPrivacy {
			get {
				return this.enableAutoAttendantNameDialingPrivacyField;
			}
			set {
				this.enableAutoAttendantNameDialingPrivacyField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool enableAutoAttendantNameDialingPrivacySpecified {
			get {
				return this.enableAutoAttendantNameDialingPrivacyFieldSpecified;
			}
			set {
				this.enableAutoAttendantNameDialingPrivacyFieldSpecified = value;
			}
		}
	}

	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class GroupServiceInstancePrivacyGetRequest17sp4 : OCIRequest {
		
		private string serviceUserIdField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string serviceUserId {
			get {
				return this.serviceUserIdField;
			}
			set {
				this.serviceUserIdField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPrepaidModifyRequest : OCIRequest {
		
		private string userIdField;
		
		private bool isActiveField;
		
		private bool isActiveFieldSpecified;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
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
		[XmlIgnoreAttribute()]
		public bool isActiveSpecified {
			get {
				return this.isActiveFieldSpecified;
			}
			set {
				this.isActiveFieldSpecified = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPrepaidGetRequest : OCIRequest {
		
		private string userIdField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPriorityAlertModifyCriteriaRequest : OCIRequest {
		
		private string userIdField;
		
		private string criteriaNameField;
		
		private string newCriteriaNameField;
		
		private TimeSchedule timeScheduleField;
		
		private PriorityAlertCriteriaFromDnModify fromDnCriteriaField;
		
		private HolidaySchedule holidayScheduleField;
		
		private bool blacklistedField;
		
		private bool blacklistedFieldSpecified;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string criteriaName {
			get {
				return this.criteriaNameField;
			}
			set {
				this.criteriaNameField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string newCriteriaName {
			get {
				return this.newCriteriaNameField;
			}
			set {
				this.newCriteriaNameField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(IsNullable=true)]
		public TimeSchedule timeSchedule {
			get {
				return this.timeScheduleField;
			}
			set {
				this.timeScheduleField = value;
			}
		}
		
		/// <remarks/>
		public PriorityAlertCriteriaFromDnModify fromDnCriteria {
			get {
				return this.fromDnCriteriaField;
			}
			set {
				this.fromDnCriteriaField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(IsNullable=true)]
		public HolidaySchedule holidaySchedule {
			get {
				return this.holidayScheduleField;
			}
			set {
				this.holidayScheduleField = value;
			}
		}
		
		/// <remarks/>
		public bool blacklisted {
			get {
				return this.blacklistedField;
			}
			set {
				this.blacklistedField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool blacklistedSpecified {
			get {
				return this.blacklistedFieldSpecified;
			}
			set {
				this.blacklistedFieldSpecified = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPriorityAlertModifyActiveCriteriaListRequest : OCIRequest {
		
		private string userIdField;
		
		private CriteriaActivation[] criteriaActivationField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("criteriaActivation")]
		public CriteriaActivation[] criteriaActivation {
			get {
				return this.criteriaActivationField;
			}
			set {
				this.criteriaActivationField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPriorityAlertGetCriteriaRequest16 : OCIRequest {
		
		private string userIdField;
		
		private string criteriaNameField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string criteriaName {
			get {
				return this.criteriaNameField;
			}
			set {
				this.criteriaNameField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPriorityAlertGetCriteriaListRequest : OCIRequest {
		
		private string userIdField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPriorityAlertDeleteCriteriaRequest : OCIRequest {
		
		private string userIdField;
		
		private string criteriaNameField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string criteriaName {
			get {
				return this.criteriaNameField;
			}
			set {
				this.criteriaNameField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPriorityAlertAddCriteriaRequest16 : OCIRequest {
		
		private string userIdField;
		
		private string criteriaNameField;
		
		private TimeSchedule timeScheduleField;
		
		private HolidaySchedule holidayScheduleField;
		
		private bool blacklistedField;
		
		private PriorityAlertCriteriaFromDn fromDnCriteriaField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string criteriaName {
			get {
				return this.criteriaNameField;
			}
			set {
				this.criteriaNameField = value;
			}
		}
		
		/// <remarks/>
		public TimeSchedule timeSchedule {
			get {
				return this.timeScheduleField;
			}
			set {
				this.timeScheduleField = value;
			}
		}
		
		/// <remarks/>
		public HolidaySchedule holidaySchedule {
			get {
				return this.holidayScheduleField;
			}
			set {
				this.holidayScheduleField = value;
			}
		}
		
		/// <remarks/>
		public bool blacklisted {
			get {
				return this.blacklistedField;
			}
			set {
				this.blacklistedField = value;
			}
		}
		
		/// <remarks/>
		public PriorityAlertCriteriaFromDn fromDnCriteria {
			get {
				return this.fromDnCriteriaField;
			}
			set {
				this.fromDnCriteriaField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPolycomPhoneServicesModifyRequest : OCIRequest {
		
		private string userIdField;
		
		private AccessDevice accessDeviceField;
		
		private bool integratePhoneDirectoryWithBroadWorksField;
		
		private bool integratePhoneDirectoryWithBroadWorksFieldSpecified;
		
		private bool includeUserPersonalPhoneListInDirectoryField;
		
		private bool includeUserPersonalPhoneListInDirectoryFieldSpecified;
		
		private bool includeGroupCustomContactDirectoryInDirectoryField;
		
		private bool includeGroupCustomContactDirectoryInDirectoryFieldSpecified;
		
		private string groupCustomContactDirectoryField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
		
		/// <remarks/>
		public AccessDevice accessDevice {
			get {
				return this.accessDeviceField;
			}
			set {
				this.accessDeviceField = value;
			}
		}
		
		/// <remarks/>
		public bool integratePhoneDirectoryWithBroadWorks {
			get {
				return this.integratePhoneDirectoryWithBroadWorksField;
			}
			set {
				this.integratePhoneDirectoryWithBroadWorksField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool integratePhoneDirectoryWithBroadWorksSpecified {
			get {
				return this.integratePhoneDirectoryWithBroadWorksFieldSpecified;
			}
			set {
				this.integratePhoneDirectoryWithBroadWorksFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool includeUserPersonalPhoneListInDirectory {
			get {
				return this.includeUserPersonalPhoneListInDirectoryField;
			}
			set {
				this.includeUserPersonalPhoneListInDirectoryField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool includeUserPersonalPhoneListInDirectorySpecified {
			get {
				return this.includeUserPersonalPhoneListInDirectoryFieldSpecified;
			}
			set {
				this.includeUserPersonalPhoneListInDirectoryFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public bool includeGroupCustomContactDirectoryInDirectory {
			get {
				return this.includeGroupCustomContactDirectoryInDirectoryField;
			}
			set {
				this.includeGroupCustomContactDirectoryInDirectoryField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnoreAttribute()]
		public bool includeGroupCustomContactDirectoryInDirectorySpecified {
			get {
				return this.includeGroupCustomContactDirectoryInDirectoryFieldSpecified;
			}
			set {
				this.includeGroupCustomContactDirectoryInDirectoryFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token", IsNullable=true)]
		public string groupCustomContactDirectory {
			get {
				return this.groupCustomContactDirectoryField;
			}
			set {
				this.groupCustomContactDirectoryField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPolycomPhoneServicesGetRequest : OCIRequest {
		
		private string userIdField;
		
		private AccessDevice accessDeviceField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
		
		/// <remarks/>
		public AccessDevice accessDevice {
			get {
				return this.accessDeviceField;
			}
			set {
				this.accessDeviceField = value;
			}
		}
	}
	
	/// <remarks/>
	[GeneratedCode("xsd", "4.6.1055.0")]
	[Serializable()]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	public partial class UserPolycomPhoneServicesGetPrimaryEndpointListRequest : OCIRequest {
		
		private string userIdField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
	}
}
