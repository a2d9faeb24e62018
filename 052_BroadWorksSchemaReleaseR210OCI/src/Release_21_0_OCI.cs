namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseEnterpriseTrunkForceAssignUserListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string enterpriseTrunkNameField;
        
        private string[] userIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string enterpriseTrunkName {
            get {
                return this.enterpriseTrunkNameField;
            }
            set {
                this.enterpriseTrunkNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("userId", DataType="token")]
        public string[] userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseEnterpriseTrunkAddRequest21 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string enterpriseTrunkNameField;
        
        private int maximumRerouteAttemptsField;
        
        private EnterpriseTrunkRouteExhaustionAction routeExhaustionActionField;
        
        private string routeExhaustionForwardAddressField;
        
        private object itemField;
        
        private bool enableCapacityManagementField;
        
        private int maxActiveCallsField;
        
        private bool maxActiveCallsFieldSpecified;
        
        private int capacityExceededTrapInitialCallsField;
        
        private bool capacityExceededTrapInitialCallsFieldSpecified;
        
        private int capacityExceededTrapOffsetCallsField;
        
        private bool capacityExceededTrapOffsetCallsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string enterpriseTrunkName {
            get {
                return this.enterpriseTrunkNameField;
            }
            set {
                this.enterpriseTrunkNameField = value;
            }
        }
        
        /// <remarks/>
        public int maximumRerouteAttempts {
            get {
                return this.maximumRerouteAttemptsField;
            }
            set {
                this.maximumRerouteAttemptsField = value;
            }
        }
        
        /// <remarks/>
        public EnterpriseTrunkRouteExhaustionAction routeExhaustionAction {
            get {
                return this.routeExhaustionActionField;
            }
            set {
                this.routeExhaustionActionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string routeExhaustionForwardAddress {
            get {
                return this.routeExhaustionForwardAddressField;
            }
            set {
                this.routeExhaustionForwardAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("orderedRouting", typeof(EnterpriseEnterpriseTrunkAddRequest21OrderedRouting))]
        [System.Xml.Serialization.XmlElementAttribute("priorityWeightedRouting", typeof(EnterpriseEnterpriseTrunkAddRequest21PriorityWeightedRouting))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public bool enableCapacityManagement {
            get {
                return this.enableCapacityManagementField;
            }
            set {
                this.enableCapacityManagementField = value;
            }
        }
        
        /// <remarks/>
        public int maxActiveCalls {
            get {
                return this.maxActiveCallsField;
            }
            set {
                this.maxActiveCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxActiveCallsSpecified {
            get {
                return this.maxActiveCallsFieldSpecified;
            }
            set {
                this.maxActiveCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int capacityExceededTrapInitialCalls {
            get {
                return this.capacityExceededTrapInitialCallsField;
            }
            set {
                this.capacityExceededTrapInitialCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededTrapInitialCallsSpecified {
            get {
                return this.capacityExceededTrapInitialCallsFieldSpecified;
            }
            set {
                this.capacityExceededTrapInitialCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int capacityExceededTrapOffsetCalls {
            get {
                return this.capacityExceededTrapOffsetCallsField;
            }
            set {
                this.capacityExceededTrapOffsetCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededTrapOffsetCallsSpecified {
            get {
                return this.capacityExceededTrapOffsetCallsFieldSpecified;
            }
            set {
                this.capacityExceededTrapOffsetCallsFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSilentAlertingModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSilentAlertingGetRequest : OCIRequest {
        
        private string userIdField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSharedCallAppearanceModifyEndpointRequest : OCIRequest {
        
        private string userIdField;
        
        private AccessDeviceEndpointKey accessDeviceEndpointField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private bool allowOriginationField;
        
        private bool allowOriginationFieldSpecified;
        
        private bool allowTerminationField;
        
        private bool allowTerminationFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceEndpointKey accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowOrigination {
            get {
                return this.allowOriginationField;
            }
            set {
                this.allowOriginationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowOriginationSpecified {
            get {
                return this.allowOriginationFieldSpecified;
            }
            set {
                this.allowOriginationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowTermination {
            get {
                return this.allowTerminationField;
            }
            set {
                this.allowTerminationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowTerminationSpecified {
            get {
                return this.allowTerminationFieldSpecified;
            }
            set {
                this.allowTerminationFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSharedCallAppearanceGetRequest21sp1 : OCIRequest {
        
        private string userIdField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSharedCallAppearanceGetEndpointRequest : OCIRequest {
        
        private string userIdField;
        
        private AccessDeviceEndpointKey accessDeviceEndpointField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceEndpointKey accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSharedCallAppearanceDeleteEndpointListRequest14 : OCIRequest {
        
        private string userIdField;
        
        private AccessDeviceEndpointKey[] accessDeviceEndpointField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("accessDeviceEndpoint")]
        public AccessDeviceEndpointKey[] accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSharedCallAppearanceAddEndpointRequest14sp2 : OCIRequest {
        
        private string userIdField;
        
        private AccessDeviceEndpointAdd accessDeviceEndpointField;
        
        private bool isActiveField;
        
        private bool allowOriginationField;
        
        private bool allowTerminationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceEndpointAdd accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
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
        public bool allowOrigination {
            get {
                return this.allowOriginationField;
            }
            set {
                this.allowOriginationField = value;
            }
        }
        
        /// <remarks/>
        public bool allowTermination {
            get {
                return this.allowTerminationField;
            }
            set {
                this.allowTerminationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSelectiveCallRejectionGetCriteriaRequest21 : OCIRequest {
        
        private string userIdField;
        
        private string criteriaNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSelectiveCallAcceptanceGetCriteriaRequest21 : OCIRequest {
        
        private string userIdField;
        
        private string criteriaNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSecurityClassificationModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private string securityClassificationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string securityClassification {
            get {
                return this.securityClassificationField;
            }
            set {
                this.securityClassificationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSecurityClassificationGetRequest : OCIRequest {
        
        private string userIdField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSecurityClassificationModifyRequest : OCIRequest {
        
        private int meetMeAnncThresholdField;
        
        private bool meetMeAnncThresholdFieldSpecified;
        
        private bool playTrunkUserSecurityClassificationAnnouncementField;
        
        private bool playTrunkUserSecurityClassificationAnnouncementFieldSpecified;
        
        private string[] securityClassificationNameField;
        
        /// <remarks/>
        public int meetMeAnncThreshold {
            get {
                return this.meetMeAnncThresholdField;
            }
            set {
                this.meetMeAnncThresholdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool meetMeAnncThresholdSpecified {
            get {
                return this.meetMeAnncThresholdFieldSpecified;
            }
            set {
                this.meetMeAnncThresholdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool playTrunkUserSecurityClassificationAnnouncement {
            get {
                return this.playTrunkUserSecurityClassificationAnnouncementField;
            }
            set {
                this.playTrunkUserSecurityClassificationAnnouncementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playTrunkUserSecurityClassificationAnnouncementSpecified {
            get {
                return this.playTrunkUserSecurityClassificationAnnouncementFieldSpecified;
            }
            set {
                this.playTrunkUserSecurityClassificationAnnouncementFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("securityClassificationName", DataType="token")]
        public string[] securityClassificationName {
            get {
                return this.securityClassificationNameField;
            }
            set {
                this.securityClassificationNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSecurityClassificationModifyClassificationRequest : OCIRequest {
        
        private string securityClassificationNameField;
        
        private string newSecurityClassificationNameField;
        
        private LabeledMediaFileResource audioFileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string securityClassificationName {
            get {
                return this.securityClassificationNameField;
            }
            set {
                this.securityClassificationNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newSecurityClassificationName {
            get {
                return this.newSecurityClassificationNameField;
            }
            set {
                this.newSecurityClassificationNameField = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSecurityClassificationGetClassificationUserUsageListRequest : OCIRequest {
        
        private string securityClassificationField;
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private SearchCriteriaUserId[] searchCriteriaUserIdField;
        
        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
        
        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
        
        private SearchCriteriaDn[] searchCriteriaDnField;
        
        private SearchCriteriaExtension[] searchCriteriaExtensionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string securityClassification {
            get {
                return this.securityClassificationField;
            }
            set {
                this.securityClassificationField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responseSizeLimitSpecified {
            get {
                return this.responseSizeLimitFieldSpecified;
            }
            set {
                this.responseSizeLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserId")]
        public SearchCriteriaUserId[] searchCriteriaUserId {
            get {
                return this.searchCriteriaUserIdField;
            }
            set {
                this.searchCriteriaUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserLastName")]
        public SearchCriteriaUserLastName[] searchCriteriaUserLastName {
            get {
                return this.searchCriteriaUserLastNameField;
            }
            set {
                this.searchCriteriaUserLastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserFirstName")]
        public SearchCriteriaUserFirstName[] searchCriteriaUserFirstName {
            get {
                return this.searchCriteriaUserFirstNameField;
            }
            set {
                this.searchCriteriaUserFirstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDn")]
        public SearchCriteriaDn[] searchCriteriaDn {
            get {
                return this.searchCriteriaDnField;
            }
            set {
                this.searchCriteriaDnField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSecurityClassificationGetClassificationTrunkGroupUsageListRequest : OCIRequest {
        
        private string securityClassificationField;
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private SearchCriteriaTrunkGroupName[] searchCriteriaTrunkGroupNameField;
        
        private SearchCriteriaGroupId[] searchCriteriaGroupIdField;
        
        private SearchCriteriaServiceProviderId[] searchCriteriaServiceProviderIdField;
        
        private SearchCriteriaExactOrganizationType searchCriteriaExactOrganizationTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string securityClassification {
            get {
                return this.securityClassificationField;
            }
            set {
                this.securityClassificationField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responseSizeLimitSpecified {
            get {
                return this.responseSizeLimitFieldSpecified;
            }
            set {
                this.responseSizeLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaTrunkGroupName")]
        public SearchCriteriaTrunkGroupName[] searchCriteriaTrunkGroupName {
            get {
                return this.searchCriteriaTrunkGroupNameField;
            }
            set {
                this.searchCriteriaTrunkGroupNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupId")]
        public SearchCriteriaGroupId[] searchCriteriaGroupId {
            get {
                return this.searchCriteriaGroupIdField;
            }
            set {
                this.searchCriteriaGroupIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaServiceProviderId")]
        public SearchCriteriaServiceProviderId[] searchCriteriaServiceProviderId {
            get {
                return this.searchCriteriaServiceProviderIdField;
            }
            set {
                this.searchCriteriaServiceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactOrganizationType searchCriteriaExactOrganizationType {
            get {
                return this.searchCriteriaExactOrganizationTypeField;
            }
            set {
                this.searchCriteriaExactOrganizationTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSecurityClassificationGetClassificationRequest : OCIRequest {
        
        private string securityClassificationNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string securityClassificationName {
            get {
                return this.securityClassificationNameField;
            }
            set {
                this.securityClassificationNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSecurityClassificationDeleteClassificationRequest : OCIRequest {
        
        private string securityClassificationNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string securityClassificationName {
            get {
                return this.securityClassificationNameField;
            }
            set {
                this.securityClassificationNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSecurityClassificationAddClassificationRequest : OCIRequest {
        
        private string securityClassificationNameField;
        
        private LabeledMediaFileResource audioFileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string securityClassificationName {
            get {
                return this.securityClassificationNameField;
            }
            set {
                this.securityClassificationNameField = value;
            }
        }
        
        /// <remarks/>
        public LabeledMediaFileResource audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupTrunkGroupSecurityClassificationModifyRequest : OCIRequest {
        
        private TrunkGroupKey trunkGroupKeyField;
        
        private string defaultSecurityClassificationField;
        
        /// <remarks/>
        public TrunkGroupKey trunkGroupKey {
            get {
                return this.trunkGroupKeyField;
            }
            set {
                this.trunkGroupKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string defaultSecurityClassification {
            get {
                return this.defaultSecurityClassificationField;
            }
            set {
                this.defaultSecurityClassificationField = value;
            }
        }
    }
}
