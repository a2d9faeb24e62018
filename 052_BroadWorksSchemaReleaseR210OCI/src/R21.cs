namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseUserCallWaitingSettingsGetListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private ResponsePagingControl responsePagingControlField;
        
        private SortCriteria itemField;
        
        private bool includeVirtualUsersField;
        
        private bool includeVirtualUsersFieldSpecified;
        
        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
        
        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
        
        private SearchCriteriaUserId[] searchCriteriaUserIdField;
        
        private SearchCriteriaDn[] searchCriteriaDnField;
        
        private SearchCriteriaExtension[] searchCriteriaExtensionField;
        
        private SearchCriteriaEmailAddress[] searchCriteriaEmailAddressField;
        
        private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;
        
        private SearchCriteriaExactUserInTrunkGroup searchCriteriaExactUserInTrunkGroupField;
        
        private SearchCriteriaServiceStatus searchCriteriaServiceStatusField;
        
        public EnterpriseUserCallWaitingSettingsGetListRequest() {
            this.includeVirtualUsersField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("sortByDn", typeof(SortByDn))]
        [System.Xml.Serialization.XmlElementAttribute("sortByExtension", typeof(SortByExtension))]
        [System.Xml.Serialization.XmlElementAttribute("sortByGroupId", typeof(SortByGroupId))]
        [System.Xml.Serialization.XmlElementAttribute("sortByServiceStatus", typeof(SortByServiceStatus))]
        [System.Xml.Serialization.XmlElementAttribute("sortByUserDepartment", typeof(SortByUserDepartment))]
        [System.Xml.Serialization.XmlElementAttribute("sortByUserFirstName", typeof(SortByUserFirstName))]
        [System.Xml.Serialization.XmlElementAttribute("sortByUserLastName", typeof(SortByUserLastName))]
        public SortCriteria Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public bool includeVirtualUsers {
            get {
                return this.includeVirtualUsersField;
            }
            set {
                this.includeVirtualUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeVirtualUsersSpecified {
            get {
                return this.includeVirtualUsersFieldSpecified;
            }
            set {
                this.includeVirtualUsersFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaEmailAddress")]
        public SearchCriteriaEmailAddress[] searchCriteriaEmailAddress {
            get {
                return this.searchCriteriaEmailAddressField;
            }
            set {
                this.searchCriteriaEmailAddressField = value;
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
        
        public SearchCriteriaExactUserInTrunkGroup searchCriteriaExactUserInTrunkGroup {
            get {
                return this.searchCriteriaExactUserInTrunkGroupField;
            }
            set {
                this.searchCriteriaExactUserInTrunkGroupField = value;
            }
        }
        
        public SearchCriteriaServiceStatus searchCriteriaServiceStatus {
            get {
                return this.searchCriteriaServiceStatusField;
            }
            set {
                this.searchCriteriaServiceStatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseUserCallingPlanSettingsGetListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private CallingPlanService callingPlanServiceField;
        
        private ResponsePagingControl responsePagingControlField;
        
        private SortCriteria itemField;
        
        private bool includeVirtualUsersField;
        
        private bool includeVirtualUsersFieldSpecified;
        
        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
        
        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
        
        private SearchCriteriaUserId[] searchCriteriaUserIdField;
        
        private SearchCriteriaDn[] searchCriteriaDnField;
        
        private SearchCriteriaExtension[] searchCriteriaExtensionField;
        
        private SearchCriteriaEmailAddress[] searchCriteriaEmailAddressField;
        
        private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;
        
        private SearchCriteriaExactUserInTrunkGroup searchCriteriaExactUserInTrunkGroupField;
        
        public EnterpriseUserCallingPlanSettingsGetListRequest() {
            this.includeVirtualUsersField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        public CallingPlanService callingPlanService {
            get {
                return this.callingPlanServiceField;
            }
            set {
                this.callingPlanServiceField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("sortByDn", typeof(SortByDn))]
        [System.Xml.Serialization.XmlElementAttribute("sortByExtension", typeof(SortByExtension))]
        [System.Xml.Serialization.XmlElementAttribute("sortByGroupId", typeof(SortByGroupId))]
        [System.Xml.Serialization.XmlElementAttribute("sortByUserDepartment", typeof(SortByUserDepartment))]
        [System.Xml.Serialization.XmlElementAttribute("sortByUserFirstName", typeof(SortByUserFirstName))]
        [System.Xml.Serialization.XmlElementAttribute("sortByUserLastName", typeof(SortByUserLastName))]
        public SortCriteria Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public bool includeVirtualUsers {
            get {
                return this.includeVirtualUsersField;
            }
            set {
                this.includeVirtualUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeVirtualUsersSpecified {
            get {
                return this.includeVirtualUsersFieldSpecified;
            }
            set {
                this.includeVirtualUsersFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaEmailAddress")]
        public SearchCriteriaEmailAddress[] searchCriteriaEmailAddress {
            get {
                return this.searchCriteriaEmailAddressField;
            }
            set {
                this.searchCriteriaEmailAddressField = value;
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
        
        public SearchCriteriaExactUserInTrunkGroup searchCriteriaExactUserInTrunkGroup {
            get {
                return this.searchCriteriaExactUserInTrunkGroupField;
            }
            set {
                this.searchCriteriaExactUserInTrunkGroupField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseUserCallForwardingSettingsGetListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private CallForwardingService callForwardingServiceField;
        
        private ResponsePagingControl responsePagingControlField;
        
        private SortCriteria itemField;
        
        private bool includeVirtualUsersField;
        
        private bool includeVirtualUsersFieldSpecified;
        
        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
        
        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
        
        private SearchCriteriaUserId[] searchCriteriaUserIdField;
        
        private SearchCriteriaDn[] searchCriteriaDnField;
        
        private SearchCriteriaExtension[] searchCriteriaExtensionField;
        
        private SearchCriteriaEmailAddress[] searchCriteriaEmailAddressField;
        
        private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;
        
        private SearchCriteriaExactUserInTrunkGroup searchCriteriaExactUserInTrunkGroupField;
        
        private SearchCriteriaForwardedToNumber[] searchCriteriaForwardedToNumberField;
        
        public EnterpriseUserCallForwardingSettingsGetListRequest() {
            this.includeVirtualUsersField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        public CallForwardingService callForwardingService {
            get {
                return this.callForwardingServiceField;
            }
            set {
                this.callForwardingServiceField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("sortByDn", typeof(SortByDn))]
        [System.Xml.Serialization.XmlElementAttribute("sortByExtension", typeof(SortByExtension))]
        [System.Xml.Serialization.XmlElementAttribute("sortByForwardedToNumber", typeof(SortByForwardedToNumber))]
        [System.Xml.Serialization.XmlElementAttribute("sortByGroupId", typeof(SortByGroupId))]
        [System.Xml.Serialization.XmlElementAttribute("sortByUserDepartment", typeof(SortByUserDepartment))]
        [System.Xml.Serialization.XmlElementAttribute("sortByUserFirstName", typeof(SortByUserFirstName))]
        [System.Xml.Serialization.XmlElementAttribute("sortByUserLastName", typeof(SortByUserLastName))]
        public SortCriteria Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public bool includeVirtualUsers {
            get {
                return this.includeVirtualUsersField;
            }
            set {
                this.includeVirtualUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeVirtualUsersSpecified {
            get {
                return this.includeVirtualUsersFieldSpecified;
            }
            set {
                this.includeVirtualUsersFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaEmailAddress")]
        public SearchCriteriaEmailAddress[] searchCriteriaEmailAddress {
            get {
                return this.searchCriteriaEmailAddressField;
            }
            set {
                this.searchCriteriaEmailAddressField = value;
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
        
        public SearchCriteriaExactUserInTrunkGroup searchCriteriaExactUserInTrunkGroup {
            get {
                return this.searchCriteriaExactUserInTrunkGroupField;
            }
            set {
                this.searchCriteriaExactUserInTrunkGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaForwardedToNumber")]
        public SearchCriteriaForwardedToNumber[] searchCriteriaForwardedToNumber {
            get {
                return this.searchCriteriaForwardedToNumberField;
            }
            set {
                this.searchCriteriaForwardedToNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseSessionAdmissionControlGroupGetRequest21sp1V2 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string nameField;
        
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseSessionAdmissionControlGroupAddRequest19sp1 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string nameField;
        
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
        
        private bool becomeDefaultGroupField;
        
        private bool countIntraSACGroupSessionsField;
        
        private EnterpriseAccessDevice[] devicesField;
        
        private bool blockEmergencyAndRepairCallsDueToSACLimitsField;
        
        private string mediaGroupNameField;
        
        private string accessInfoPatternField;
        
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public int maxSession {
            get {
                return this.maxSessionField;
            }
            set {
                this.maxSessionField = value;
            }
        }
        
        public int maxUserOriginatingSessions {
            get {
                return this.maxUserOriginatingSessionsField;
            }
            set {
                this.maxUserOriginatingSessionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxUserOriginatingSessionsSpecified {
            get {
                return this.maxUserOriginatingSessionsFieldSpecified;
            }
            set {
                this.maxUserOriginatingSessionsFieldSpecified = value;
            }
        }
        
        public int maxUserTerminatingSessions {
            get {
                return this.maxUserTerminatingSessionsField;
            }
            set {
                this.maxUserTerminatingSessionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxUserTerminatingSessionsSpecified {
            get {
                return this.maxUserTerminatingSessionsFieldSpecified;
            }
            set {
                this.maxUserTerminatingSessionsFieldSpecified = value;
            }
        }
        
        public int reservedSession {
            get {
                return this.reservedSessionField;
            }
            set {
                this.reservedSessionField = value;
            }
        }
        
        public int reservedUserOriginatingSessions {
            get {
                return this.reservedUserOriginatingSessionsField;
            }
            set {
                this.reservedUserOriginatingSessionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reservedUserOriginatingSessionsSpecified {
            get {
                return this.reservedUserOriginatingSessionsFieldSpecified;
            }
            set {
                this.reservedUserOriginatingSessionsFieldSpecified = value;
            }
        }
        
        public int reservedUserTerminatingSessions {
            get {
                return this.reservedUserTerminatingSessionsField;
            }
            set {
                this.reservedUserTerminatingSessionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reservedUserTerminatingSessionsSpecified {
            get {
                return this.reservedUserTerminatingSessionsFieldSpecified;
            }
            set {
                this.reservedUserTerminatingSessionsFieldSpecified = value;
            }
        }
        
        public bool becomeDefaultGroup {
            get {
                return this.becomeDefaultGroupField;
            }
            set {
                this.becomeDefaultGroupField = value;
            }
        }
        
        public bool countIntraSACGroupSessions {
            get {
                return this.countIntraSACGroupSessionsField;
            }
            set {
                this.countIntraSACGroupSessionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("devices")]
        public EnterpriseAccessDevice[] devices {
            get {
                return this.devicesField;
            }
            set {
                this.devicesField = value;
            }
        }
        
        public bool blockEmergencyAndRepairCallsDueToSACLimits {
            get {
                return this.blockEmergencyAndRepairCallsDueToSACLimitsField;
            }
            set {
                this.blockEmergencyAndRepairCallsDueToSACLimitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mediaGroupName {
            get {
                return this.mediaGroupNameField;
            }
            set {
                this.mediaGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string accessInfoPattern {
            get {
                return this.accessInfoPatternField;
            }
            set {
                this.accessInfoPatternField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseCommunicationBarringAuthorizationCodeModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string codeField;
        
        private string descriptionField;
        
        private string networkClassOfServiceField;
        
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
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseCommunicationBarringAuthorizationCodeGetRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string codeField;
        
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
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseCommunicationBarringAuthorizationCodeGetListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private SearchCriteriaCommunicationBarringAuthorizationCode[] searchCriteriaCommunicationBarringAuthorizationCodeField;
        
        private SearchCriteriaCommunicationBarringAuthorizationCodeDescription[] searchCriteriaCommunicationBarringAuthorizationCodeDescriptionField;
        
        private SearchCriteriaNetworkClassOfServiceName[] searchCriteriaNetworkClassOfServiceNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaCommunicationBarringAuthorizationCode")]
        public SearchCriteriaCommunicationBarringAuthorizationCode[] searchCriteriaCommunicationBarringAuthorizationCode {
            get {
                return this.searchCriteriaCommunicationBarringAuthorizationCodeField;
            }
            set {
                this.searchCriteriaCommunicationBarringAuthorizationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaCommunicationBarringAuthorizationCodeDescription")]
        public SearchCriteriaCommunicationBarringAuthorizationCodeDescription[] searchCriteriaCommunicationBarringAuthorizationCodeDescription {
            get {
                return this.searchCriteriaCommunicationBarringAuthorizationCodeDescriptionField;
            }
            set {
                this.searchCriteriaCommunicationBarringAuthorizationCodeDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaNetworkClassOfServiceName")]
        public SearchCriteriaNetworkClassOfServiceName[] searchCriteriaNetworkClassOfServiceName {
            get {
                return this.searchCriteriaNetworkClassOfServiceNameField;
            }
            set {
                this.searchCriteriaNetworkClassOfServiceNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseCommunicationBarringAuthorizationCodeDeleteListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string[] codeField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("code", DataType="token")]
        public string[] code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseCommunicationBarringAuthorizationCodeAddListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private CommunicationBarringAuthorizationCodeConfiguration[] codeField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("code")]
        public CommunicationBarringAuthorizationCodeConfiguration[] code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserOMAPresenceModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserOMAPresenceGetRequest : OCIRequest {
        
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
    public partial class SystemCustomerOriginatedTraceModifyRequest : OCIRequest {
        
        private bool screenMaliciousCallersField;
        
        private bool screenMaliciousCallersFieldSpecified;
        
        public bool screenMaliciousCallers {
            get {
                return this.screenMaliciousCallersField;
            }
            set {
                this.screenMaliciousCallersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool screenMaliciousCallersSpecified {
            get {
                return this.screenMaliciousCallersFieldSpecified;
            }
            set {
                this.screenMaliciousCallersFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCustomerOriginatedTraceGetRequest : OCIRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserZoneCallingRestrictionsModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private string homeZoneNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string homeZoneName {
            get {
                return this.homeZoneNameField;
            }
            set {
                this.homeZoneNameField = value;
            }
        }
    }
}
