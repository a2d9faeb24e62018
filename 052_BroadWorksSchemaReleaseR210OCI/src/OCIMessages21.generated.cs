namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserExecutiveModifyScreeningAlertingRequest : OCIRequest {
        
        private string userIdField;
        
        private bool enableScreeningField;
        
        private bool enableScreeningFieldSpecified;
        
        private ExecutiveScreeningAlertType screeningAlertTypeField;
        
        private bool screeningAlertTypeFieldSpecified;
        
        private bool alertBroadWorksMobilityLocationField;
        
        private bool alertBroadWorksMobilityLocationFieldSpecified;
        
        private bool alertBroadWorksAnywhereLocationsField;
        
        private bool alertBroadWorksAnywhereLocationsFieldSpecified;
        
        private bool alertSharedCallAppearanceLocationsField;
        
        private bool alertSharedCallAppearanceLocationsFieldSpecified;
        
        private ExecutiveAlertingMode alertingModeField;
        
        private bool alertingModeFieldSpecified;
        
        private ExecutiveAlertingCallingLineIdNameMode alertingCallingLineIdNameModeField;
        
        private bool alertingCallingLineIdNameModeFieldSpecified;
        
        private string alertingCustomCallingLineIdNameField;
        
        private string unicodeAlertingCustomCallingLineIdNameField;
        
        private ExecutiveAlertingCallingLineIdPhoneNumberMode alertingCallingLineIdPhoneNumberModeField;
        
        private bool alertingCallingLineIdPhoneNumberModeFieldSpecified;
        
        private string alertingCustomCallingLineIdPhoneNumberField;
        
        private int callPushRecallNumberOfRingsField;
        
        private bool callPushRecallNumberOfRingsFieldSpecified;
        
        private int nextAssistantNumberOfRingsField;
        
        private bool nextAssistantNumberOfRingsFieldSpecified;
        
        private bool enableRolloverField;
        
        private bool enableRolloverFieldSpecified;
        
        private System.Nullable<int> rolloverWaitTimeSecondsField;
        
        private bool rolloverWaitTimeSecondsFieldSpecified;
        
        private ExecutiveRolloverActionType rolloverActionField;
        
        private bool rolloverActionFieldSpecified;
        
        private string rolloverForwardToPhoneNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public bool enableScreening {
            get {
                return this.enableScreeningField;
            }
            set {
                this.enableScreeningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableScreeningSpecified {
            get {
                return this.enableScreeningFieldSpecified;
            }
            set {
                this.enableScreeningFieldSpecified = value;
            }
        }
        
        public ExecutiveScreeningAlertType screeningAlertType {
            get {
                return this.screeningAlertTypeField;
            }
            set {
                this.screeningAlertTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool screeningAlertTypeSpecified {
            get {
                return this.screeningAlertTypeFieldSpecified;
            }
            set {
                this.screeningAlertTypeFieldSpecified = value;
            }
        }
        
        public bool alertBroadWorksMobilityLocation {
            get {
                return this.alertBroadWorksMobilityLocationField;
            }
            set {
                this.alertBroadWorksMobilityLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertBroadWorksMobilityLocationSpecified {
            get {
                return this.alertBroadWorksMobilityLocationFieldSpecified;
            }
            set {
                this.alertBroadWorksMobilityLocationFieldSpecified = value;
            }
        }
        
        public bool alertBroadWorksAnywhereLocations {
            get {
                return this.alertBroadWorksAnywhereLocationsField;
            }
            set {
                this.alertBroadWorksAnywhereLocationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertBroadWorksAnywhereLocationsSpecified {
            get {
                return this.alertBroadWorksAnywhereLocationsFieldSpecified;
            }
            set {
                this.alertBroadWorksAnywhereLocationsFieldSpecified = value;
            }
        }
        
        public bool alertSharedCallAppearanceLocations {
            get {
                return this.alertSharedCallAppearanceLocationsField;
            }
            set {
                this.alertSharedCallAppearanceLocationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertSharedCallAppearanceLocationsSpecified {
            get {
                return this.alertSharedCallAppearanceLocationsFieldSpecified;
            }
            set {
                this.alertSharedCallAppearanceLocationsFieldSpecified = value;
            }
        }
        
        public ExecutiveAlertingMode alertingMode {
            get {
                return this.alertingModeField;
            }
            set {
                this.alertingModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertingModeSpecified {
            get {
                return this.alertingModeFieldSpecified;
            }
            set {
                this.alertingModeFieldSpecified = value;
            }
        }
        
        public ExecutiveAlertingCallingLineIdNameMode alertingCallingLineIdNameMode {
            get {
                return this.alertingCallingLineIdNameModeField;
            }
            set {
                this.alertingCallingLineIdNameModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertingCallingLineIdNameModeSpecified {
            get {
                return this.alertingCallingLineIdNameModeFieldSpecified;
            }
            set {
                this.alertingCallingLineIdNameModeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string alertingCustomCallingLineIdName {
            get {
                return this.alertingCustomCallingLineIdNameField;
            }
            set {
                this.alertingCustomCallingLineIdNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string unicodeAlertingCustomCallingLineIdName {
            get {
                return this.unicodeAlertingCustomCallingLineIdNameField;
            }
            set {
                this.unicodeAlertingCustomCallingLineIdNameField = value;
            }
        }
        
        public ExecutiveAlertingCallingLineIdPhoneNumberMode alertingCallingLineIdPhoneNumberMode {
            get {
                return this.alertingCallingLineIdPhoneNumberModeField;
            }
            set {
                this.alertingCallingLineIdPhoneNumberModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alertingCallingLineIdPhoneNumberModeSpecified {
            get {
                return this.alertingCallingLineIdPhoneNumberModeFieldSpecified;
            }
            set {
                this.alertingCallingLineIdPhoneNumberModeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string alertingCustomCallingLineIdPhoneNumber {
            get {
                return this.alertingCustomCallingLineIdPhoneNumberField;
            }
            set {
                this.alertingCustomCallingLineIdPhoneNumberField = value;
            }
        }
        
        public int callPushRecallNumberOfRings {
            get {
                return this.callPushRecallNumberOfRingsField;
            }
            set {
                this.callPushRecallNumberOfRingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callPushRecallNumberOfRingsSpecified {
            get {
                return this.callPushRecallNumberOfRingsFieldSpecified;
            }
            set {
                this.callPushRecallNumberOfRingsFieldSpecified = value;
            }
        }
        
        public int nextAssistantNumberOfRings {
            get {
                return this.nextAssistantNumberOfRingsField;
            }
            set {
                this.nextAssistantNumberOfRingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextAssistantNumberOfRingsSpecified {
            get {
                return this.nextAssistantNumberOfRingsFieldSpecified;
            }
            set {
                this.nextAssistantNumberOfRingsFieldSpecified = value;
            }
        }
        
        public bool enableRollover {
            get {
                return this.enableRolloverField;
            }
            set {
                this.enableRolloverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableRolloverSpecified {
            get {
                return this.enableRolloverFieldSpecified;
            }
            set {
                this.enableRolloverFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> rolloverWaitTimeSeconds {
            get {
                return this.rolloverWaitTimeSecondsField;
            }
            set {
                this.rolloverWaitTimeSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rolloverWaitTimeSecondsSpecified {
            get {
                return this.rolloverWaitTimeSecondsFieldSpecified;
            }
            set {
                this.rolloverWaitTimeSecondsFieldSpecified = value;
            }
        }
        
        public ExecutiveRolloverActionType rolloverAction {
            get {
                return this.rolloverActionField;
            }
            set {
                this.rolloverActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rolloverActionSpecified {
            get {
                return this.rolloverActionFieldSpecified;
            }
            set {
                this.rolloverActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string rolloverForwardToPhoneNumber {
            get {
                return this.rolloverForwardToPhoneNumberField;
            }
            set {
                this.rolloverForwardToPhoneNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserExecutiveModifyFilteringSelectiveCriteriaRequest : OCIRequest {
        
        private string userIdField;
        
        private string criteriaNameField;
        
        private string newCriteriaNameField;
        
        private TimeSchedule timeScheduleField;
        
        private HolidaySchedule holidayScheduleField;
        
        private bool filterField;
        
        private bool filterFieldSpecified;
        
        private ExecutiveCallFilteringCriteriaFromDnModify fromDnCriteriaField;
        
        private CallToNumber[] callToNumberListField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string criteriaName {
            get {
                return this.criteriaNameField;
            }
            set {
                this.criteriaNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newCriteriaName {
            get {
                return this.newCriteriaNameField;
            }
            set {
                this.newCriteriaNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TimeSchedule timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        public bool filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filterSpecified {
            get {
                return this.filterFieldSpecified;
            }
            set {
                this.filterFieldSpecified = value;
            }
        }
        
        public ExecutiveCallFilteringCriteriaFromDnModify fromDnCriteria {
            get {
                return this.fromDnCriteriaField;
            }
            set {
                this.fromDnCriteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("callToNumber", IsNullable=false)]
        public CallToNumber[] callToNumberList {
            get {
                return this.callToNumberListField;
            }
            set {
                this.callToNumberListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserExecutiveModifyFilteringRequest : OCIRequest {
        
        private string userIdField;
        
        private bool enableFilteringField;
        
        private bool enableFilteringFieldSpecified;
        
        private ExecutiveCallFilteringMode filteringModeField;
        
        private bool filteringModeFieldSpecified;

        private ExecutiveCallFilteringSimpleFilterType simpleFilterTypeField;
        
        private bool simpleFilterTypeFieldSpecified;
        
        private CriteriaActivation[] criteriaActivationField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public bool enableFiltering {
            get {
                return this.enableFilteringField;
            }
            set {
                this.enableFilteringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFilteringSpecified {
            get {
                return this.enableFilteringFieldSpecified;
            }
            set {
                this.enableFilteringFieldSpecified = value;
            }
        }
        
        public ExecutiveCallFilteringMode filteringMode {
            get {
                return this.filteringModeField;
            }
            set {
                this.filteringModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filteringModeSpecified {
            get {
                return this.filteringModeFieldSpecified;
            }
            set {
                this.filteringModeFieldSpecified = value;
            }
        }
        
        public ExecutiveCallFilteringSimpleFilterType simpleFilterType {
            get {
                return this.simpleFilterTypeField;
            }
            set {
                this.simpleFilterTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool simpleFilterTypeSpecified {
            get {
                return this.simpleFilterTypeFieldSpecified;
            }
            set {
                this.simpleFilterTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("criteriaActivation")]
        public CriteriaActivation[] criteriaActivation {
            get {
                return this.criteriaActivationField;
            }
            set {
                this.criteriaActivationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserExecutiveModifyAssistantRequest : OCIRequest {
        
        private string userIdField;
        
        private bool allowOptInOutField;
        
        private bool allowOptInOutFieldSpecified;
        
        private string[] assistantUserIdListField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public bool allowOptInOut {
            get {
                return this.allowOptInOutField;
            }
            set {
                this.allowOptInOutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowOptInOutSpecified {
            get {
                return this.allowOptInOutFieldSpecified;
            }
            set {
                this.allowOptInOutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userId", DataType="token", IsNullable=false)]
        public string[] assistantUserIdList {
            get {
                return this.assistantUserIdListField;
            }
            set {
                this.assistantUserIdListField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserExecutiveGetScreeningAlertingRequest : OCIRequest {
        
        private string userIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserExecutiveGetFilteringSelectiveCriteriaRequest21 : OCIRequest {
        
        private string userIdField;
        
        private string criteriaNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string criteriaName {
            get {
                return this.criteriaNameField;
            }
            set {
                this.criteriaNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserExecutiveGetFilteringRequest : OCIRequest {
        
        private string userIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserExecutiveGetAvailableAssistantListRequest : OCIRequest {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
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
        
        public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment {
            get {
                return this.searchCriteriaExactUserDepartmentField;
            }
            set {
                this.searchCriteriaExactUserDepartmentField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserId")]
        public SearchCriteriaUserId[] searchCriteriaUserId {
            get {
                return this.searchCriteriaUserIdField;
            }
            set {
                this.searchCriteriaUserIdField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaExtension")]
        public SearchCriteriaExtension[] searchCriteriaExtension {
            get {
                return this.searchCriteriaExtensionField;
            }
            set {
                this.searchCriteriaExtensionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserExecutiveGetAssistantRequest : OCIRequest {
        
        private string userIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserExecutiveDeleteFilteringSelectiveCriteriaRequest : OCIRequest {
        
        private string userIdField;
        
        private string criteriaNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string criteriaName {
            get {
                return this.criteriaNameField;
            }
            set {
                this.criteriaNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserExecutiveAddFilteringSelectiveCriteriaRequest : OCIRequest {
        
        private string userIdField;
        
        private string criteriaNameField;
        
        private TimeSchedule timeScheduleField;
        
        private HolidaySchedule holidayScheduleField;
        
        private bool filterField;
        
        private ExecutiveCallFilteringCriteriaFromDn fromDnCriteriaField;
        
        private CallToNumber[] callToNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string criteriaName {
            get {
                return this.criteriaNameField;
            }
            set {
                this.criteriaNameField = value;
            }
        }
        
        public TimeSchedule timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        public bool filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        public ExecutiveCallFilteringCriteriaFromDn fromDnCriteria {
            get {
                return this.fromDnCriteriaField;
            }
            set {
                this.fromDnCriteriaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("callToNumber")]
        public CallToNumber[] callToNumber {
            get {
                return this.callToNumberField;
            }
            set {
                this.callToNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemExecutiveModifyRequest : OCIRequest {
        
        private bool treatVirtualOnNetCallsAsInternalField;
        
        private bool treatVirtualOnNetCallsAsInternalFieldSpecified;
        
        public bool treatVirtualOnNetCallsAsInternal {
            get {
                return this.treatVirtualOnNetCallsAsInternalField;
            }
            set {
                this.treatVirtualOnNetCallsAsInternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool treatVirtualOnNetCallsAsInternalSpecified {
            get {
                return this.treatVirtualOnNetCallsAsInternalFieldSpecified;
            }
            set {
                this.treatVirtualOnNetCallsAsInternalFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemExecutiveGetRequest : OCIRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserEnhancedCallLogsGetListRequest21sp1V2 : OCIRequest {
        
        private string userIdField;
        
        private EnhancedCallLogsCallLogsRequestType callLogTypeField;
        
        private bool callLogTypeFieldSpecified;
        
        private EnhancedCallLogsTimeRange dateTimeRangeField;
        
        private EnhancedCallLogsNumberFilter numberFilterField;
        
        private EnhancedCallLogsRedirectedNumberFilter21sp1 redirectedNumberFilterField;
        
        private EnhancedCallLogsAccountAuthorizationCodeFilter accountAuthorizationCodeFilterField;
        
        private EnhancedCallLogsCallAuthorizationCodeFilter callAuthorizationCodeFilterField;
        
        private EnhancedCallLogsSubscriberType20 subscriberTypeField;
        
        private bool subscriberTypeFieldSpecified;
        
        private ResponsePagingControl responsePagingControlField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public EnhancedCallLogsCallLogsRequestType callLogType {
            get {
                return this.callLogTypeField;
            }
            set {
                this.callLogTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callLogTypeSpecified {
            get {
                return this.callLogTypeFieldSpecified;
            }
            set {
                this.callLogTypeFieldSpecified = value;
            }
        }
        
        public EnhancedCallLogsTimeRange dateTimeRange {
            get {
                return this.dateTimeRangeField;
            }
            set {
                this.dateTimeRangeField = value;
            }
        }
        
        public EnhancedCallLogsNumberFilter numberFilter {
            get {
                return this.numberFilterField;
            }
            set {
                this.numberFilterField = value;
            }
        }
        
        public EnhancedCallLogsRedirectedNumberFilter21sp1 redirectedNumberFilter {
            get {
                return this.redirectedNumberFilterField;
            }
            set {
                this.redirectedNumberFilterField = value;
            }
        }
        
        public EnhancedCallLogsAccountAuthorizationCodeFilter accountAuthorizationCodeFilter {
            get {
                return this.accountAuthorizationCodeFilterField;
            }
            set {
                this.accountAuthorizationCodeFilterField = value;
            }
        }
        
        public EnhancedCallLogsCallAuthorizationCodeFilter callAuthorizationCodeFilter {
            get {
                return this.callAuthorizationCodeFilterField;
            }
            set {
                this.callAuthorizationCodeFilterField = value;
            }
        }
        
        public EnhancedCallLogsSubscriberType20 subscriberType {
            get {
                return this.subscriberTypeField;
            }
            set {
                this.subscriberTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subscriberTypeSpecified {
            get {
                return this.subscriberTypeFieldSpecified;
            }
            set {
                this.subscriberTypeFieldSpecified = value;
            }
        }
        
        public ResponsePagingControl responsePagingControl {
            get {
                return this.responsePagingControlField;
            }
            set {
                this.responsePagingControlField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemEnhancedCallLogsGetRequest20sp1 : OCIRequest {
    }
}
