namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeGetResponse : OCIDataResponse {
        
        private bool isObsoleteField;
        
        private UnboundedPositiveInt numberOfPortsField;
        
        private SignalingAddressType profileField;
        
        private bool registrationCapableField;
        
        private bool isConferenceDeviceField;
        
        private bool isMusicOnHoldDeviceField;
        
        private bool authenticationOverrideField;
        
        private bool rFC3264HoldField;
        
        private bool isTrustedField;
        
        private bool e164CapableField;
        
        private bool routeAdvanceField;
        
        private bool forwardingOverrideField;
        
        private bool wirelessIntegrationField;
        
        private string webBasedConfigURLField;
        
        private bool isVideoCapableField;
        
        private bool pBXIntegrationField;
        
        private bool useBusinessTrunkingContactField;
        
        private bool staticRegistrationCapableField;
        
        private CPEDeviceOptions cpeDeviceOptionsField;
        
        private string[] protocolChoiceField;

        /// <remarks/>
        public bool isObsolete {
            get {
                return this.isObsoleteField;
            }
            set {
                this.isObsoleteField = value;
            }
        }
        
        /// <remarks/>
        public UnboundedPositiveInt numberOfPorts {
            get {
                return this.numberOfPortsField;
            }
            set {
                this.numberOfPortsField = value;
            }
        }
        
        /// <remarks/>
        public SignalingAddressType profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        /// <remarks/>
        public bool registrationCapable {
            get {
                return this.registrationCapableField;
            }
            set {
                this.registrationCapableField = value;
            }
        }
        
        /// <remarks/>
        public bool isConferenceDevice {
            get {
                return this.isConferenceDeviceField;
            }
            set {
                this.isConferenceDeviceField = value;
            }
        }
        
        /// <remarks/>
        public bool isMusicOnHoldDevice {
            get {
                return this.isMusicOnHoldDeviceField;
            }
            set {
                this.isMusicOnHoldDeviceField = value;
            }
        }
        
        /// <remarks/>
        public bool authenticationOverride {
            get {
                return this.authenticationOverrideField;
            }
            set {
                this.authenticationOverrideField = value;
            }
        }
        
        /// <remarks/>
        public bool RFC3264Hold {
            get {
                return this.rFC3264HoldField;
            }
            set {
                this.rFC3264HoldField = value;
            }
        }
        
        /// <remarks/>
        public bool isTrusted {
            get {
                return this.isTrustedField;
            }
            set {
                this.isTrustedField = value;
            }
        }
        
        /// <remarks/>
        public bool E164Capable {
            get {
                return this.e164CapableField;
            }
            set {
                this.e164CapableField = value;
            }
        }
        
        /// <remarks/>
        public bool routeAdvance {
            get {
                return this.routeAdvanceField;
            }
            set {
                this.routeAdvanceField = value;
            }
        }
        
        /// <remarks/>
        public bool forwardingOverride {
            get {
                return this.forwardingOverrideField;
            }
            set {
                this.forwardingOverrideField = value;
            }
        }
        
        /// <remarks/>
        public bool wirelessIntegration {
            get {
                return this.wirelessIntegrationField;
            }
            set {
                this.wirelessIntegrationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string webBasedConfigURL {
            get {
                return this.webBasedConfigURLField;
            }
            set {
                this.webBasedConfigURLField = value;
            }
        }
        
        /// <remarks/>
        public bool isVideoCapable {
            get {
                return this.isVideoCapableField;
            }
            set {
                this.isVideoCapableField = value;
            }
        }
        
        /// <remarks/>
        public bool PBXIntegration {
            get {
                return this.pBXIntegrationField;
            }
            set {
                this.pBXIntegrationField = value;
            }
        }
        
        /// <remarks/>
        public bool useBusinessTrunkingContact {
            get {
                return this.useBusinessTrunkingContactField;
            }
            set {
                this.useBusinessTrunkingContactField = value;
            }
        }
        
        /// <remarks/>
        public bool staticRegistrationCapable {
            get {
                return this.staticRegistrationCapableField;
            }
            set {
                this.staticRegistrationCapableField = value;
            }
        }
        
        /// <remarks/>
        public CPEDeviceOptions cpeDeviceOptions {
            get {
                return this.cpeDeviceOptionsField;
            }
            set {
                this.cpeDeviceOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("protocolChoice", DataType="token")]
        public string[] protocolChoice {
            get {
                return this.protocolChoiceField;
            }
            set {
                this.protocolChoiceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeFileGetResponse : OCIDataResponse {
        
        private string fileFormatField;
        
        private string remoteFileFormatField;
        
        private DeviceManagementFileCategory fileCategoryField;
        
        private bool allowFileCustomizationField;
        
        private DeviceTypeFileEnhancedConfigurationMode fileSourceField;
        
        private string configurationFileNameField;
        
        private bool useHttpDigestAuthenticationField;
        
        private bool macBasedFileAuthenticationField;
        
        private bool userNamePasswordFileAuthenticationField;
        
        private bool macInNonRequestURIField;
        
        private string macFormatInNonRequestURIField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileFormat {
            get {
                return this.fileFormatField;
            }
            set {
                this.fileFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string remoteFileFormat {
            get {
                return this.remoteFileFormatField;
            }
            set {
                this.remoteFileFormatField = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementFileCategory fileCategory {
            get {
                return this.fileCategoryField;
            }
            set {
                this.fileCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool allowFileCustomization {
            get {
                return this.allowFileCustomizationField;
            }
            set {
                this.allowFileCustomizationField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeFileEnhancedConfigurationMode fileSource {
            get {
                return this.fileSourceField;
            }
            set {
                this.fileSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string configurationFileName {
            get {
                return this.configurationFileNameField;
            }
            set {
                this.configurationFileNameField = value;
            }
        }
        
        /// <remarks/>
        public bool useHttpDigestAuthentication {
            get {
                return this.useHttpDigestAuthenticationField;
            }
            set {
                this.useHttpDigestAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        public bool macBasedFileAuthentication {
            get {
                return this.macBasedFileAuthenticationField;
            }
            set {
                this.macBasedFileAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        public bool userNamePasswordFileAuthentication {
            get {
                return this.userNamePasswordFileAuthenticationField;
            }
            set {
                this.userNamePasswordFileAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        public bool macInNonRequestURI {
            get {
                return this.macInNonRequestURIField;
            }
            set {
                this.macInNonRequestURIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string macFormatInNonRequestURI {
            get {
                return this.macFormatInNonRequestURIField;
            }
            set {
                this.macFormatInNonRequestURIField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeFileGetListResponse : OCIDataResponse {
        
        private OCITable deviceTypeFilesTableField;

        /// <remarks/>
        public OCITable deviceTypeFilesTable {
            get {
                return this.deviceTypeFilesTableField;
            }
            set {
                this.deviceTypeFilesTableField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSessionAuditGetResponse : OCIDataResponse {
        
        private bool isActiveField;
        
        private int intervalSecondsField;
        
        private int timeoutPeriodSecondsField;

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
        public int intervalSeconds {
            get {
                return this.intervalSecondsField;
            }
            set {
                this.intervalSecondsField = value;
            }
        }
        
        /// <remarks/>
        public int timeoutPeriodSeconds {
            get {
                return this.timeoutPeriodSecondsField;
            }
            set {
                this.timeoutPeriodSecondsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemProvisioningValidationGetResponse : OCIDataResponse {
        
        private bool isActiveField;

        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemPolicyGetDefaultResponse14sp1 : OCIDataResponse {
        
        private GroupCallingPlanAccess groupCallingPlanAccessField;
        
        private GroupExtensionAccess groupExtensionAccessField;
        
        private GroupLDAPIntegrationAccess groupLDAPIntegrationAccessField;
        
        private GroupVoiceMessagingAccess groupVoiceMessagingAccessField;
        
        private GroupDepartmentAdminUserAccess groupDepartmentAdminUserAccessField;
        
        private GroupDepartmentAdminTrunkGroupAccess groupDepartmentAdminTrunkGroupAccessField;
        
        private GroupUserAuthenticationAccess groupUserAuthenticationAccessField;
        
        private GroupUserGroupDirectoryAccess groupUserGroupDirectoryAccessField;
        
        private GroupUserProfileAccess groupUserProfileAccessField;
        
        private GroupAdminProfileAccess groupAdminProfileAccessField;
        
        private GroupAdminUserAccess groupAdminUserAccessField;
        
        private GroupAdminAdminAccess groupAdminAdminAccessField;
        
        private GroupAdminDepartmentAccess groupAdminDepartmentAccessField;
        
        private GroupAdminAccessDeviceAccess groupAdminAccessDeviceAccessField;
        
        private GroupAdminEnhancedServiceInstanceAccess groupAdminEnhancedServiceInstanceAccessField;
        
        private GroupAdminFeatureAccessCodeAccess groupAdminFeatureAccessCodeAccessField;
        
        private GroupAdminPhoneNumberExtensionAccess groupAdminPhoneNumberExtensionAccessField;
        
        private GroupAdminServiceAccess groupAdminServiceAccessField;
        
        private GroupAdminTrunkGroupAccess groupAdminTrunkGroupAccessField;
        
        private ServiceProviderAdminProfileAccess serviceProviderAdminProfileAccessField;
        
        private ServiceProviderAdminGroupAccess serviceProviderAdminGroupAccessField;
        
        private ServiceProviderAdminUserAccess serviceProviderAdminUserAccessField;
        
        private ServiceProviderAdminAdminAccess serviceProviderAdminAdminAccessField;
        
        private ServiceProviderAdminDepartmentAccess serviceProviderAdminDepartmentAccessField;
        
        private ServiceProviderAdminAccessDeviceAccess serviceProviderAdminAccessDeviceAccessField;
        
        private ServiceProviderAdminPhoneNumberExtensionAccess serviceProviderAdminPhoneNumberExtensionAccessField;
        
        private ServiceProviderAdminServiceAccess serviceProviderAdminServiceAccessField;
        
        private ServiceProviderAdminServicePackAccess serviceProviderAdminServicePackAccessField;
        
        private ServiceProviderAdminWebBrandingAccess serviceProviderAdminWebBrandingAccessField;
        
        private EnterpriseAdminNetworkPolicyAccess enterpriseAdminNetworkPolicyAccessField;

        /// <remarks/>
        public GroupCallingPlanAccess groupCallingPlanAccess {
            get {
                return this.groupCallingPlanAccessField;
            }
            set {
                this.groupCallingPlanAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupExtensionAccess groupExtensionAccess {
            get {
                return this.groupExtensionAccessField;
            }
            set {
                this.groupExtensionAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupLDAPIntegrationAccess groupLDAPIntegrationAccess {
            get {
                return this.groupLDAPIntegrationAccessField;
            }
            set {
                this.groupLDAPIntegrationAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupVoiceMessagingAccess groupVoiceMessagingAccess {
            get {
                return this.groupVoiceMessagingAccessField;
            }
            set {
                this.groupVoiceMessagingAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupDepartmentAdminUserAccess groupDepartmentAdminUserAccess {
            get {
                return this.groupDepartmentAdminUserAccessField;
            }
            set {
                this.groupDepartmentAdminUserAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupDepartmentAdminTrunkGroupAccess groupDepartmentAdminTrunkGroupAccess {
            get {
                return this.groupDepartmentAdminTrunkGroupAccessField;
            }
            set {
                this.groupDepartmentAdminTrunkGroupAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupUserAuthenticationAccess groupUserAuthenticationAccess {
            get {
                return this.groupUserAuthenticationAccessField;
            }
            set {
                this.groupUserAuthenticationAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupUserGroupDirectoryAccess groupUserGroupDirectoryAccess {
            get {
                return this.groupUserGroupDirectoryAccessField;
            }
            set {
                this.groupUserGroupDirectoryAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupUserProfileAccess groupUserProfileAccess {
            get {
                return this.groupUserProfileAccessField;
            }
            set {
                this.groupUserProfileAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminProfileAccess groupAdminProfileAccess {
            get {
                return this.groupAdminProfileAccessField;
            }
            set {
                this.groupAdminProfileAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminUserAccess groupAdminUserAccess {
            get {
                return this.groupAdminUserAccessField;
            }
            set {
                this.groupAdminUserAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminAdminAccess groupAdminAdminAccess {
            get {
                return this.groupAdminAdminAccessField;
            }
            set {
                this.groupAdminAdminAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminDepartmentAccess groupAdminDepartmentAccess {
            get {
                return this.groupAdminDepartmentAccessField;
            }
            set {
                this.groupAdminDepartmentAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminAccessDeviceAccess groupAdminAccessDeviceAccess {
            get {
                return this.groupAdminAccessDeviceAccessField;
            }
            set {
                this.groupAdminAccessDeviceAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminEnhancedServiceInstanceAccess groupAdminEnhancedServiceInstanceAccess {
            get {
                return this.groupAdminEnhancedServiceInstanceAccessField;
            }
            set {
                this.groupAdminEnhancedServiceInstanceAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminFeatureAccessCodeAccess groupAdminFeatureAccessCodeAccess {
            get {
                return this.groupAdminFeatureAccessCodeAccessField;
            }
            set {
                this.groupAdminFeatureAccessCodeAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminPhoneNumberExtensionAccess groupAdminPhoneNumberExtensionAccess {
            get {
                return this.groupAdminPhoneNumberExtensionAccessField;
            }
            set {
                this.groupAdminPhoneNumberExtensionAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminServiceAccess groupAdminServiceAccess {
            get {
                return this.groupAdminServiceAccessField;
            }
            set {
                this.groupAdminServiceAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminTrunkGroupAccess groupAdminTrunkGroupAccess {
            get {
                return this.groupAdminTrunkGroupAccessField;
            }
            set {
                this.groupAdminTrunkGroupAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminProfileAccess serviceProviderAdminProfileAccess {
            get {
                return this.serviceProviderAdminProfileAccessField;
            }
            set {
                this.serviceProviderAdminProfileAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminGroupAccess serviceProviderAdminGroupAccess {
            get {
                return this.serviceProviderAdminGroupAccessField;
            }
            set {
                this.serviceProviderAdminGroupAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminUserAccess serviceProviderAdminUserAccess {
            get {
                return this.serviceProviderAdminUserAccessField;
            }
            set {
                this.serviceProviderAdminUserAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminAdminAccess serviceProviderAdminAdminAccess {
            get {
                return this.serviceProviderAdminAdminAccessField;
            }
            set {
                this.serviceProviderAdminAdminAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminDepartmentAccess serviceProviderAdminDepartmentAccess {
            get {
                return this.serviceProviderAdminDepartmentAccessField;
            }
            set {
                this.serviceProviderAdminDepartmentAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminAccessDeviceAccess serviceProviderAdminAccessDeviceAccess {
            get {
                return this.serviceProviderAdminAccessDeviceAccessField;
            }
            set {
                this.serviceProviderAdminAccessDeviceAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminPhoneNumberExtensionAccess serviceProviderAdminPhoneNumberExtensionAccess {
            get {
                return this.serviceProviderAdminPhoneNumberExtensionAccessField;
            }
            set {
                this.serviceProviderAdminPhoneNumberExtensionAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminServiceAccess serviceProviderAdminServiceAccess {
            get {
                return this.serviceProviderAdminServiceAccessField;
            }
            set {
                this.serviceProviderAdminServiceAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminServicePackAccess serviceProviderAdminServicePackAccess {
            get {
                return this.serviceProviderAdminServicePackAccessField;
            }
            set {
                this.serviceProviderAdminServicePackAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminWebBrandingAccess serviceProviderAdminWebBrandingAccess {
            get {
                return this.serviceProviderAdminWebBrandingAccessField;
            }
            set {
                this.serviceProviderAdminWebBrandingAccessField = value;
            }
        }
        
        /// <remarks/>
        public EnterpriseAdminNetworkPolicyAccess enterpriseAdminNetworkPolicyAccess {
            get {
                return this.enterpriseAdminNetworkPolicyAccessField;
            }
            set {
                this.enterpriseAdminNetworkPolicyAccessField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemPolicyGetDefaultResponse14 : OCIDataResponse {
        
        private GroupCallingPlanAccess groupCallingPlanAccessField;
        
        private GroupExtensionAccess groupExtensionAccessField;
        
        private GroupLDAPIntegrationAccess groupLDAPIntegrationAccessField;
        
        private GroupVoiceMessagingAccess groupVoiceMessagingAccessField;
        
        private GroupDepartmentAdminUserAccess groupDepartmentAdminUserAccessField;
        
        private GroupUserAuthenticationAccess groupUserAuthenticationAccessField;
        
        private GroupUserGroupDirectoryAccess groupUserGroupDirectoryAccessField;
        
        private GroupUserProfileAccess groupUserProfileAccessField;
        
        private GroupAdminProfileAccess groupAdminProfileAccessField;
        
        private GroupAdminUserAccess groupAdminUserAccessField;
        
        private GroupAdminAdminAccess groupAdminAdminAccessField;
        
        private GroupAdminDepartmentAccess groupAdminDepartmentAccessField;
        
        private GroupAdminAccessDeviceAccess groupAdminAccessDeviceAccessField;
        
        private GroupAdminEnhancedServiceInstanceAccess groupAdminEnhancedServiceInstanceAccessField;
        
        private GroupAdminFeatureAccessCodeAccess groupAdminFeatureAccessCodeAccessField;
        
        private GroupAdminPhoneNumberExtensionAccess groupAdminPhoneNumberExtensionAccessField;
        
        private GroupAdminServiceAccess groupAdminServiceAccessField;
        
        private ServiceProviderAdminProfileAccess serviceProviderAdminProfileAccessField;
        
        private ServiceProviderAdminGroupAccess serviceProviderAdminGroupAccessField;
        
        private ServiceProviderAdminUserAccess serviceProviderAdminUserAccessField;
        
        private ServiceProviderAdminAdminAccess serviceProviderAdminAdminAccessField;
        
        private ServiceProviderAdminDepartmentAccess serviceProviderAdminDepartmentAccessField;
        
        private ServiceProviderAdminAccessDeviceAccess serviceProviderAdminAccessDeviceAccessField;
        
        private ServiceProviderAdminPhoneNumberExtensionAccess serviceProviderAdminPhoneNumberExtensionAccessField;
        
        private ServiceProviderAdminServiceAccess serviceProviderAdminServiceAccessField;
        
        private ServiceProviderAdminServicePackAccess serviceProviderAdminServicePackAccessField;
        
        private ServiceProviderAdminWebBrandingAccess serviceProviderAdminWebBrandingAccessField;
        
        private EnterpriseAdminNetworkPolicyAccess enterpriseAdminNetworkPolicyAccessField;

        /// <remarks/>
        public GroupCallingPlanAccess groupCallingPlanAccess {
            get {
                return this.groupCallingPlanAccessField;
            }
            set {
                this.groupCallingPlanAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupExtensionAccess groupExtensionAccess {
            get {
                return this.groupExtensionAccessField;
            }
            set {
                this.groupExtensionAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupLDAPIntegrationAccess groupLDAPIntegrationAccess {
            get {
                return this.groupLDAPIntegrationAccessField;
            }
            set {
                this.groupLDAPIntegrationAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupVoiceMessagingAccess groupVoiceMessagingAccess {
            get {
                return this.groupVoiceMessagingAccessField;
            }
            set {
                this.groupVoiceMessagingAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupDepartmentAdminUserAccess groupDepartmentAdminUserAccess {
            get {
                return this.groupDepartmentAdminUserAccessField;
            }
            set {
                this.groupDepartmentAdminUserAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupUserAuthenticationAccess groupUserAuthenticationAccess {
            get {
                return this.groupUserAuthenticationAccessField;
            }
            set {
                this.groupUserAuthenticationAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupUserGroupDirectoryAccess groupUserGroupDirectoryAccess {
            get {
                return this.groupUserGroupDirectoryAccessField;
            }
            set {
                this.groupUserGroupDirectoryAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupUserProfileAccess groupUserProfileAccess {
            get {
                return this.groupUserProfileAccessField;
            }
            set {
                this.groupUserProfileAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminProfileAccess groupAdminProfileAccess {
            get {
                return this.groupAdminProfileAccessField;
            }
            set {
                this.groupAdminProfileAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminUserAccess groupAdminUserAccess {
            get {
                return this.groupAdminUserAccessField;
            }
            set {
                this.groupAdminUserAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminAdminAccess groupAdminAdminAccess {
            get {
                return this.groupAdminAdminAccessField;
            }
            set {
                this.groupAdminAdminAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminDepartmentAccess groupAdminDepartmentAccess {
            get {
                return this.groupAdminDepartmentAccessField;
            }
            set {
                this.groupAdminDepartmentAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminAccessDeviceAccess groupAdminAccessDeviceAccess {
            get {
                return this.groupAdminAccessDeviceAccessField;
            }
            set {
                this.groupAdminAccessDeviceAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminEnhancedServiceInstanceAccess groupAdminEnhancedServiceInstanceAccess {
            get {
                return this.groupAdminEnhancedServiceInstanceAccessField;
            }
            set {
                this.groupAdminEnhancedServiceInstanceAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminFeatureAccessCodeAccess groupAdminFeatureAccessCodeAccess {
            get {
                return this.groupAdminFeatureAccessCodeAccessField;
            }
            set {
                this.groupAdminFeatureAccessCodeAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminPhoneNumberExtensionAccess groupAdminPhoneNumberExtensionAccess {
            get {
                return this.groupAdminPhoneNumberExtensionAccessField;
            }
            set {
                this.groupAdminPhoneNumberExtensionAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminServiceAccess groupAdminServiceAccess {
            get {
                return this.groupAdminServiceAccessField;
            }
            set {
                this.groupAdminServiceAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminProfileAccess serviceProviderAdminProfileAccess {
            get {
                return this.serviceProviderAdminProfileAccessField;
            }
            set {
                this.serviceProviderAdminProfileAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminGroupAccess serviceProviderAdminGroupAccess {
            get {
                return this.serviceProviderAdminGroupAccessField;
            }
            set {
                this.serviceProviderAdminGroupAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminUserAccess serviceProviderAdminUserAccess {
            get {
                return this.serviceProviderAdminUserAccessField;
            }
            set {
                this.serviceProviderAdminUserAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminAdminAccess serviceProviderAdminAdminAccess {
            get {
                return this.serviceProviderAdminAdminAccessField;
            }
            set {
                this.serviceProviderAdminAdminAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminDepartmentAccess serviceProviderAdminDepartmentAccess {
            get {
                return this.serviceProviderAdminDepartmentAccessField;
            }
            set {
                this.serviceProviderAdminDepartmentAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminAccessDeviceAccess serviceProviderAdminAccessDeviceAccess {
            get {
                return this.serviceProviderAdminAccessDeviceAccessField;
            }
            set {
                this.serviceProviderAdminAccessDeviceAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminPhoneNumberExtensionAccess serviceProviderAdminPhoneNumberExtensionAccess {
            get {
                return this.serviceProviderAdminPhoneNumberExtensionAccessField;
            }
            set {
                this.serviceProviderAdminPhoneNumberExtensionAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminServiceAccess serviceProviderAdminServiceAccess {
            get {
                return this.serviceProviderAdminServiceAccessField;
            }
            set {
                this.serviceProviderAdminServiceAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminServicePackAccess serviceProviderAdminServicePackAccess {
            get {
                return this.serviceProviderAdminServicePackAccessField;
            }
            set {
                this.serviceProviderAdminServicePackAccessField = value;
            }
        }
        
        /// <remarks/>
        public ServiceProviderAdminWebBrandingAccess serviceProviderAdminWebBrandingAccess {
            get {
                return this.serviceProviderAdminWebBrandingAccessField;
            }
            set {
                this.serviceProviderAdminWebBrandingAccessField = value;
            }
        }
        
        /// <remarks/>
        public EnterpriseAdminNetworkPolicyAccess enterpriseAdminNetworkPolicyAccess {
            get {
                return this.enterpriseAdminNetworkPolicyAccessField;
            }
            set {
                this.enterpriseAdminNetworkPolicyAccessField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemOCIReportingParametersGetResponse : OCIDataResponse {
        
        private int serverPortField;
        
        private bool enableConnectionPingField;
        
        private int connectionPingIntervalSecondsField;
        
        private bool alterPasswordsField;

        /// <remarks/>
        public int serverPort {
            get {
                return this.serverPortField;
            }
            set {
                this.serverPortField = value;
            }
        }
        
        /// <remarks/>
        public bool enableConnectionPing {
            get {
                return this.enableConnectionPingField;
            }
            set {
                this.enableConnectionPingField = value;
            }
        }
        
        /// <remarks/>
        public int connectionPingIntervalSeconds {
            get {
                return this.connectionPingIntervalSecondsField;
            }
            set {
                this.connectionPingIntervalSecondsField = value;
            }
        }
        
        /// <remarks/>
        public bool alterPasswords {
            get {
                return this.alterPasswordsField;
            }
            set {
                this.alterPasswordsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemNetworkServerSyncParametersGetResponse : OCIDataResponse {
        
        private bool enableSyncField;

        /// <remarks/>
        public bool enableSync {
            get {
                return this.enableSyncField;
            }
            set {
                this.enableSyncField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemLicensingGetResponse : OCIDataResponse {
        
        private LicenseStrictness licenseStrictnessField;
        
        private int groupUserlimitField;
        
        private System.DateTime expirationDateField;

        private bool expirationDateFieldSpecified;
        
        private string[] hostIdField;
        
        private string[] licenseNameField;
        
        private OCITable licenseTableField;

        /// <remarks/>
        public LicenseStrictness licenseStrictness {
            get {
                return this.licenseStrictnessField;
            }
            set {
                this.licenseStrictnessField = value;
            }
        }
        
        /// <remarks/>
        public int groupUserlimit {
            get {
                return this.groupUserlimitField;
            }
            set {
                this.groupUserlimitField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expirationDateSpecified {
            get {
                return this.expirationDateFieldSpecified;
            }
            set {
                this.expirationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hostId", DataType="token")]
        public string[] hostId {
            get {
                return this.hostIdField;
            }
            set {
                this.hostIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("licenseName", DataType="token")]
        public string[] licenseName {
            get {
                return this.licenseNameField;
            }
            set {
                this.licenseNameField = value;
            }
        }

        /// <remarks/>
        public OCITable licenseTable {
            get {
                return this.licenseTableField;
            }
            set {
                this.licenseTableField = value;
            }
        }
    }
}
