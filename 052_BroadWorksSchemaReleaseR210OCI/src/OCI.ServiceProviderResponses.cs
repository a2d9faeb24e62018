namespace BroadWorksSchema.Release.R21_0.OCI
{
    #region Classes
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderCommunicationBarringDigitPatternCriteriaGetPatternListResponse: OCIDataResponse {
        
        private string[] matchDigitPatternField;
        
        [System.Xml.Serialization.XmlElementAttribute("matchDigitPattern", DataType="token")]
        public string[] matchDigitPattern {
            get {
                return this.matchDigitPatternField;
            }
            set {
                this.matchDigitPatternField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderCombinedGetResponse: OCIDataResponse {
        
        private string serviceProviderIdField;
        
        private bool itemField;
        
        private ItemChoiceType11 itemElementNameField;
        
        private string defaultDomainField;
        
        private string serviceProviderNameField;
        
        private string supportEmailField;
        
        private Contact contactField;
        
        private StreetAddress addressField;
        
        private bool useServiceProviderLanguagesField;
        
        private string applicationServerSetNameField;
        
        private OCITable networkClassOfServiceTableField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("isEnterprise", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("useCustomRoutingProfile", typeof(bool))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public bool Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType11 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultDomain {
            get {
                return this.defaultDomainField;
            }
            set {
                this.defaultDomainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderName {
            get {
                return this.serviceProviderNameField;
            }
            set {
                this.serviceProviderNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string supportEmail {
            get {
                return this.supportEmailField;
            }
            set {
                this.supportEmailField = value;
            }
        }
        
        public Contact contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        public StreetAddress address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public bool useServiceProviderLanguages {
            get {
                return this.useServiceProviderLanguagesField;
            }
            set {
                this.useServiceProviderLanguagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string applicationServerSetName {
            get {
                return this.applicationServerSetNameField;
            }
            set {
                this.applicationServerSetNameField = value;
            }
        }
        
        public OCITable networkClassOfServiceTable {
            get {
                return this.networkClassOfServiceTableField;
            }
            set {
                this.networkClassOfServiceTableField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderCallProcessingGetPolicyResponse17sp4: OCIDataResponse {
        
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
        
        public bool useServiceProviderDCLIDSetting {
            get {
                return this.useServiceProviderDCLIDSettingField;
            }
            set {
                this.useServiceProviderDCLIDSettingField = value;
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
        
        public int maxSimultaneousCalls {
            get {
                return this.maxSimultaneousCallsField;
            }
            set {
                this.maxSimultaneousCallsField = value;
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
        
        public int maxSimultaneousVideoCalls {
            get {
                return this.maxSimultaneousVideoCallsField;
            }
            set {
                this.maxSimultaneousVideoCallsField = value;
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

        public int maxCallTimeForAnsweredCallsMinutes {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesField = value;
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
        
        public int maxCallTimeForUnansweredCallsMinutes {
            get {
                return this.maxCallTimeForUnansweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForUnansweredCallsMinutesField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        
        public bool enforceGroupCallingLineIdentityRestriction {
            get {
                return this.enforceGroupCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceGroupCallingLineIdentityRestrictionField = value;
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
        
        public bool allowEnterpriseGroupCallTypingForPublicDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanField = value;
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
        
        public bool useEnterpriseCLIDForPrivateCallCategory {
            get {
                return this.useEnterpriseCLIDForPrivateCallCategoryField;
            }
            set {
                this.useEnterpriseCLIDForPrivateCallCategoryField = value;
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
        
        public bool enforceEnterpriseCallingLineIdentityRestriction {
            get {
                return this.enforceEnterpriseCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceEnterpriseCallingLineIdentityRestrictionField = value;
            }
        }
        
        public ServiceProviderConferenceURISettingLevel useSettingLevel {
            get {
                return this.useSettingLevelField;
            }
            set {
                this.useSettingLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string conferenceURI {
            get {
                return this.conferenceURIField;
            }
            set {
                this.conferenceURIField = value;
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
        
        public int maxConcurrentRedirectedCalls {
            get {
                return this.maxConcurrentRedirectedCallsField;
            }
            set {
                this.maxConcurrentRedirectedCallsField = value;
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
        
        public int maxFindMeFollowMeDepth {
            get {
                return this.maxFindMeFollowMeDepthField;
            }
            set {
                this.maxFindMeFollowMeDepthField = value;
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

        public bool useMaxConcurrentFindMeFollowMeInvocations {
            get {
                return this.useMaxConcurrentFindMeFollowMeInvocationsField;
            }
            set {
                this.useMaxConcurrentFindMeFollowMeInvocationsField = value;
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
        
        public CLIDPolicy clidPolicy {
            get {
                return this.clidPolicyField;
            }
            set {
                this.clidPolicyField = value;
            }
        }
        
        public CLIDPolicy emergencyClidPolicy {
            get {
                return this.emergencyClidPolicyField;
            }
            set {
                this.emergencyClidPolicyField = value;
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
        
        public bool blockCallingNameForExternalCalls {
            get {
                return this.blockCallingNameForExternalCallsField;
            }
            set {
                this.blockCallingNameForExternalCallsField = value;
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
        
        public bool allowConfigurableCLIDForRedirectingIdentity {
            get {
                return this.allowConfigurableCLIDForRedirectingIdentityField;
            }
            set {
                this.allowConfigurableCLIDForRedirectingIdentityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderApplicationServerSetGetResponse: OCIDataResponse {
        
        private string applicationServerSetNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string applicationServerSetName {
            get {
                return this.applicationServerSetNameField;
            }
            set {
                this.applicationServerSetNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderAnswerConfirmationGetResponse16: OCIDataResponse {
        
        private AnswerConfirmationAnnouncementSelection announcementMessageSelectionField;
        
        private string confirmationMessageAudioFileDescriptionField;
        
        private MediaFileType confirmationMessageMediaTypeField;
        
        private bool confirmationMessageMediaTypeFieldSpecified;
        
        private int confirmationTimoutSecondsField;
        
        public AnswerConfirmationAnnouncementSelection announcementMessageSelection {
            get {
                return this.announcementMessageSelectionField;
            }
            set {
                this.announcementMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string confirmationMessageAudioFileDescription {
            get {
                return this.confirmationMessageAudioFileDescriptionField;
            }
            set {
                this.confirmationMessageAudioFileDescriptionField = value;
            }
        }
        
        public MediaFileType confirmationMessageMediaType {
            get {
                return this.confirmationMessageMediaTypeField;
            }
            set {
                this.confirmationMessageMediaTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool confirmationMessageMediaTypeSpecified {
            get {
                return this.confirmationMessageMediaTypeFieldSpecified;
            }
            set {
                this.confirmationMessageMediaTypeFieldSpecified = value;
            }
        }
        
        public int confirmationTimoutSeconds {
            get {
                return this.confirmationTimoutSecondsField;
            }
            set {
                this.confirmationTimoutSecondsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderAdminGetResponse14: OCIDataResponse {
        
        private string serviceProviderIdField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string languageField;
        
        private ServiceProviderAdminType administratorTypeField;
        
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
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        public ServiceProviderAdminType administratorType {
            get {
                return this.administratorTypeField;
            }
            set {
                this.administratorTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderAdminGetPolicyResponse18: OCIDataResponse {
        
        private ServiceProviderAdminProfileAccess profileAccessField;
        
        private ServiceProviderAdminGroupAccess groupAccessField;
        
        private ServiceProviderAdminUserAccess userAccessField;
        
        private ServiceProviderAdminAdminAccess adminAccessField;
        
        private ServiceProviderAdminDepartmentAccess departmentAccessField;
        
        private ServiceProviderAdminAccessDeviceAccess accessDeviceAccessField;
        
        private ServiceProviderAdminPhoneNumberExtensionAccess phoneNumberExtensionAccessField;
        
        private ServiceProviderAdminCallingLineIdNumberAccess callingLineIdNumberAccessField;
        
        private ServiceProviderAdminServiceAccess serviceAccessField;
        
        private ServiceProviderAdminServicePackAccess servicePackAccessField;
        
        private ServiceProviderAdminSessionAdmissionControlAccess sessionAdmissionControlAccessField;
        
        private ServiceProviderAdminWebBrandingAccess webBrandingAccessField;
        
        private ServiceProviderAdminOfficeZoneAccess officeZoneAccessField;
        
        private ServiceProviderAdminCommunicationBarringAccess communicationBarringAccessField;
        
        private EnterpriseAdminNetworkPolicyAccess networkPolicyAccessField;
        
        private bool networkPolicyAccessFieldSpecified;
        
        private EnterpriseAdminNumberActivationAccess numberActivationAccessField;
        
        private bool numberActivationAccessFieldSpecified;
        
        private ServiceProviderAdminDialableCallerIDAccess dialableCallerIDAccessField;
        
        public ServiceProviderAdminProfileAccess profileAccess {
            get {
                return this.profileAccessField;
            }
            set {
                this.profileAccessField = value;
            }
        }
        
        public ServiceProviderAdminGroupAccess groupAccess {
            get {
                return this.groupAccessField;
            }
            set {
                this.groupAccessField = value;
            }
        }
        
        public ServiceProviderAdminUserAccess userAccess {
            get {
                return this.userAccessField;
            }
            set {
                this.userAccessField = value;
            }
        }
        
        public ServiceProviderAdminAdminAccess adminAccess {
            get {
                return this.adminAccessField;
            }
            set {
                this.adminAccessField = value;
            }
        }
        
        public ServiceProviderAdminDepartmentAccess departmentAccess {
            get {
                return this.departmentAccessField;
            }
            set {
                this.departmentAccessField = value;
            }
        }
        
        public ServiceProviderAdminAccessDeviceAccess accessDeviceAccess {
            get {
                return this.accessDeviceAccessField;
            }
            set {
                this.accessDeviceAccessField = value;
            }
        }
        
        public ServiceProviderAdminPhoneNumberExtensionAccess phoneNumberExtensionAccess {
            get {
                return this.phoneNumberExtensionAccessField;
            }
            set {
                this.phoneNumberExtensionAccessField = value;
            }
        }
        
        public ServiceProviderAdminCallingLineIdNumberAccess callingLineIdNumberAccess {
            get {
                return this.callingLineIdNumberAccessField;
            }
            set {
                this.callingLineIdNumberAccessField = value;
            }
        }
        
        public ServiceProviderAdminServiceAccess serviceAccess {
            get {
                return this.serviceAccessField;
            }
            set {
                this.serviceAccessField = value;
            }
        }
        
        public ServiceProviderAdminServicePackAccess servicePackAccess {
            get {
                return this.servicePackAccessField;
            }
            set {
                this.servicePackAccessField = value;
            }
        }
        
        public ServiceProviderAdminSessionAdmissionControlAccess sessionAdmissionControlAccess {
            get {
                return this.sessionAdmissionControlAccessField;
            }
            set {
                this.sessionAdmissionControlAccessField = value;
            }
        }
        
        public ServiceProviderAdminWebBrandingAccess webBrandingAccess {
            get {
                return this.webBrandingAccessField;
            }
            set {
                this.webBrandingAccessField = value;
            }
        }
        
        public ServiceProviderAdminOfficeZoneAccess officeZoneAccess {
            get {
                return this.officeZoneAccessField;
            }
            set {
                this.officeZoneAccessField = value;
            }
        }
        
        public ServiceProviderAdminCommunicationBarringAccess communicationBarringAccess {
            get {
                return this.communicationBarringAccessField;
            }
            set {
                this.communicationBarringAccessField = value;
            }
        }
        
        public EnterpriseAdminNetworkPolicyAccess networkPolicyAccess {
            get {
                return this.networkPolicyAccessField;
            }
            set {
                this.networkPolicyAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkPolicyAccessSpecified {
            get {
                return this.networkPolicyAccessFieldSpecified;
            }
            set {
                this.networkPolicyAccessFieldSpecified = value;
            }
        }
        
        public EnterpriseAdminNumberActivationAccess numberActivationAccess {
            get {
                return this.numberActivationAccessField;
            }
            set {
                this.numberActivationAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberActivationAccessSpecified {
            get {
                return this.numberActivationAccessFieldSpecified;
            }
            set {
                this.numberActivationAccessFieldSpecified = value;
            }
        }
        
        public ServiceProviderAdminDialableCallerIDAccess dialableCallerIDAccess {
            get {
                return this.dialableCallerIDAccessField;
            }
            set {
                this.dialableCallerIDAccessField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderAccessDeviceGetResponse18sp1: OCIDataResponse {
        
        private string deviceTypeField;
        
        private string protocolField;
        
        private string netAddressField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string outboundProxyServerNetAddressField;
        
        private string stunServerNetAddressField;
        
        private string macAddressField;
        
        private string serialNumberField;
        
        private string descriptionField;
        
        private UnboundedPositiveInt numberOfPortsField;
        
        private int numberOfAssignedPortsField;
        
        private AccessDeviceStatus statusField;
        
        private string physicalLocationField;
        
        private TransportProtocol transportProtocolField;
        
        private bool transportProtocolFieldSpecified;
        
        private string mobilityManagerProvisioningURLField;
        
        private string mobilityManagerProvisioningUserNameField;
        
        private int mobilityManagerDefaultOriginatingServiceKeyField;
        
        private bool mobilityManagerDefaultOriginatingServiceKeyFieldSpecified;
        
        private int mobilityManagerDefaultTerminatingServiceKeyField;
        
        private bool mobilityManagerDefaultTerminatingServiceKeyFieldSpecified;
        
        private bool useCustomUserNamePasswordField;
        
        private bool useCustomUserNamePasswordFieldSpecified;
        
        private string userNameField;
        
        private string versionField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
        
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string outboundProxyServerNetAddress {
            get {
                return this.outboundProxyServerNetAddressField;
            }
            set {
                this.outboundProxyServerNetAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string stunServerNetAddress {
            get {
                return this.stunServerNetAddressField;
            }
            set {
                this.stunServerNetAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string macAddress {
            get {
                return this.macAddressField;
            }
            set {
                this.macAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public UnboundedPositiveInt numberOfPorts {
            get {
                return this.numberOfPortsField;
            }
            set {
                this.numberOfPortsField = value;
            }
        }
        
        public int numberOfAssignedPorts {
            get {
                return this.numberOfAssignedPortsField;
            }
            set {
                this.numberOfAssignedPortsField = value;
            }
        }
        
        public AccessDeviceStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string physicalLocation {
            get {
                return this.physicalLocationField;
            }
            set {
                this.physicalLocationField = value;
            }
        }
        
        public TransportProtocol transportProtocol {
            get {
                return this.transportProtocolField;
            }
            set {
                this.transportProtocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transportProtocolSpecified {
            get {
                return this.transportProtocolFieldSpecified;
            }
            set {
                this.transportProtocolFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilityManagerProvisioningURL {
            get {
                return this.mobilityManagerProvisioningURLField;
            }
            set {
                this.mobilityManagerProvisioningURLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilityManagerProvisioningUserName {
            get {
                return this.mobilityManagerProvisioningUserNameField;
            }
            set {
                this.mobilityManagerProvisioningUserNameField = value;
            }
        }
        
        public int mobilityManagerDefaultOriginatingServiceKey {
            get {
                return this.mobilityManagerDefaultOriginatingServiceKeyField;
            }
            set {
                this.mobilityManagerDefaultOriginatingServiceKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobilityManagerDefaultOriginatingServiceKeySpecified {
            get {
                return this.mobilityManagerDefaultOriginatingServiceKeyFieldSpecified;
            }
            set {
                this.mobilityManagerDefaultOriginatingServiceKeyFieldSpecified = value;
            }
        }
        
        public int mobilityManagerDefaultTerminatingServiceKey {
            get {
                return this.mobilityManagerDefaultTerminatingServiceKeyField;
            }
            set {
                this.mobilityManagerDefaultTerminatingServiceKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobilityManagerDefaultTerminatingServiceKeySpecified {
            get {
                return this.mobilityManagerDefaultTerminatingServiceKeyFieldSpecified;
            }
            set {
                this.mobilityManagerDefaultTerminatingServiceKeyFieldSpecified = value;
            }
        }
        
        public bool useCustomUserNamePassword {
            get {
                return this.useCustomUserNamePasswordField;
            }
            set {
                this.useCustomUserNamePasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useCustomUserNamePasswordSpecified {
            get {
                return this.useCustomUserNamePasswordFieldSpecified;
            }
            set {
                this.useCustomUserNamePasswordFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    #endregion
}
