#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemPolicyGetDefaultResponse20 : OCIDataResponse
    {
        private GroupCallingPlanAccess groupCallingPlanAccessField;

        private GroupExtensionAccess groupExtensionAccessField;

        private GroupLDAPIntegrationAccess groupLDAPIntegrationAccessField;

        private GroupVoiceMessagingAccess groupVoiceMessagingAccessField;

        private GroupDepartmentAdminUserAccess groupDepartmentAdminUserAccessField;

        private GroupDepartmentAdminTrunkGroupAccess groupDepartmentAdminTrunkGroupAccessField;

        private GroupDepartmentAdminPhoneNumberExtensionAccess groupDepartmentAdminPhoneNumberExtensionAccessField;

        private GroupDepartmentAdminCallingLineIdNumberAccess groupDepartmentAdminCallingLineIdNumberAccessField;

        private GroupUserAuthenticationAccess groupUserAuthenticationAccessField;

        private GroupUserGroupDirectoryAccess groupUserGroupDirectoryAccessField;

        private GroupUserProfileAccess groupUserProfileAccessField;

        private GroupUserCallLogAccess groupUserEnhancedCallLogsAccessField;

        private GroupUserAutoAttendantNameDialingAccess groupUserAutoAttendantNameDialingAccessField;

        private GroupAdminProfileAccess groupAdminProfileAccessField;

        private GroupAdminUserAccess groupAdminUserAccessField;

        private GroupAdminAdminAccess groupAdminAdminAccessField;

        private GroupAdminDepartmentAccess groupAdminDepartmentAccessField;

        private GroupAdminAccessDeviceAccess groupAdminAccessDeviceAccessField;

        private GroupAdminEnhancedServiceInstanceAccess groupAdminEnhancedServiceInstanceAccessField;

        private GroupAdminFeatureAccessCodeAccess groupAdminFeatureAccessCodeAccessField;

        private GroupAdminPhoneNumberExtensionAccess groupAdminPhoneNumberExtensionAccessField;

        private GroupAdminCallingLineIdNumberAccess groupAdminCallingLineIdNumberAccessField;

        private GroupAdminServiceAccess groupAdminServiceAccessField;

        private GroupAdminTrunkGroupAccess groupAdminTrunkGroupAccessField;

        private GroupAdminVerifyTranslationAndRoutingAccess groupAdminVerifyTranslationAndRoutingAccessField;

        private GroupAdminSessionAdmissionControlAccess groupAdminSessionAdmissionControlAccessField;

        private GroupAdminOfficeZoneAccess groupAdminOfficeZoneAccessField;

        private GroupAdminNumberActivationAccess groupAdminNumberActivationAccessField;

        private GroupAdminDialableCallerIDAccess groupAdminDialableCallerIDAccessField;

        private GroupAdminCommunicationBarringUserProfileAccess groupAdminCommunicationBarringUserProfileAccessField;

        private ServiceProviderAdminProfileAccess serviceProviderAdminProfileAccessField;

        private ServiceProviderAdminGroupAccess serviceProviderAdminGroupAccessField;

        private ServiceProviderAdminUserAccess serviceProviderAdminUserAccessField;

        private ServiceProviderAdminAdminAccess serviceProviderAdminAdminAccessField;

        private ServiceProviderAdminDepartmentAccess serviceProviderAdminDepartmentAccessField;

        private ServiceProviderAdminAccessDeviceAccess serviceProviderAdminAccessDeviceAccessField;

        private ServiceProviderAdminPhoneNumberExtensionAccess serviceProviderAdminPhoneNumberExtensionAccessField;

        private ServiceProviderAdminCallingLineIdNumberAccess serviceProviderAdminCallingLineIdNumberAccessField;

        private ServiceProviderAdminServiceAccess serviceProviderAdminServiceAccessField;

        private ServiceProviderAdminServicePackAccess serviceProviderAdminServicePackAccessField;

        private ServiceProviderAdminSessionAdmissionControlAccess serviceProviderAdminSessionAdmissionControlAccessField;

        private ServiceProviderAdminVerifyTranslationAndRoutingAccess serviceProviderAdminVerifyTranslationAndRoutingAccessField;

        private ServiceProviderAdminWebBrandingAccess serviceProviderAdminWebBrandingAccessField;

        private ServiceProviderAdminOfficeZoneAccess serviceProviderAdminOfficeZoneAccessField;

        private ServiceProviderAdminCommunicationBarringAccess serviceProviderAdminCommunicationBarringAccessField;

        private EnterpriseAdminNetworkPolicyAccess enterpriseAdminNetworkPolicyAccessField;

        private EnterpriseAdminNumberActivationAccess enterpriseAdminNumberActivationAccessField;

        private ServiceProviderAdminDialableCallerIDAccess serviceProviderAdminDialableCallerIDAccessField;

        public GroupCallingPlanAccess groupCallingPlanAccess
        {
            get { return this.groupCallingPlanAccessField; }
            set { this.groupCallingPlanAccessField = value; }
        }

        public GroupExtensionAccess groupExtensionAccess
        {
            get { return this.groupExtensionAccessField; }
            set { this.groupExtensionAccessField = value; }
        }

        public GroupLDAPIntegrationAccess groupLDAPIntegrationAccess
        {
            get { return this.groupLDAPIntegrationAccessField; }
            set { this.groupLDAPIntegrationAccessField = value; }
        }

        public GroupVoiceMessagingAccess groupVoiceMessagingAccess
        {
            get { return this.groupVoiceMessagingAccessField; }
            set { this.groupVoiceMessagingAccessField = value; }
        }

        public GroupDepartmentAdminUserAccess groupDepartmentAdminUserAccess
        {
            get { return this.groupDepartmentAdminUserAccessField; }
            set { this.groupDepartmentAdminUserAccessField = value; }
        }

        public GroupDepartmentAdminTrunkGroupAccess groupDepartmentAdminTrunkGroupAccess
        {
            get { return this.groupDepartmentAdminTrunkGroupAccessField; }
            set { this.groupDepartmentAdminTrunkGroupAccessField = value; }
        }

        public GroupDepartmentAdminPhoneNumberExtensionAccess groupDepartmentAdminPhoneNumberExtensionAccess
        {
            get { return this.groupDepartmentAdminPhoneNumberExtensionAccessField; }
            set { this.groupDepartmentAdminPhoneNumberExtensionAccessField = value; }
        }

        public GroupDepartmentAdminCallingLineIdNumberAccess groupDepartmentAdminCallingLineIdNumberAccess
        {
            get { return this.groupDepartmentAdminCallingLineIdNumberAccessField; }
            set { this.groupDepartmentAdminCallingLineIdNumberAccessField = value; }
        }

        public GroupUserAuthenticationAccess groupUserAuthenticationAccess
        {
            get { return this.groupUserAuthenticationAccessField; }
            set { this.groupUserAuthenticationAccessField = value; }
        }

        public GroupUserGroupDirectoryAccess groupUserGroupDirectoryAccess
        {
            get { return this.groupUserGroupDirectoryAccessField; }
            set { this.groupUserGroupDirectoryAccessField = value; }
        }

        public GroupUserProfileAccess groupUserProfileAccess
        {
            get { return this.groupUserProfileAccessField; }
            set { this.groupUserProfileAccessField = value; }
        }

        public GroupUserCallLogAccess groupUserEnhancedCallLogsAccess
        {
            get { return this.groupUserEnhancedCallLogsAccessField; }
            set { this.groupUserEnhancedCallLogsAccessField = value; }
        }

        public GroupUserAutoAttendantNameDialingAccess groupUserAutoAttendantNameDialingAccess
        {
            get { return this.groupUserAutoAttendantNameDialingAccessField; }
            set { this.groupUserAutoAttendantNameDialingAccessField = value; }
        }

        public GroupAdminProfileAccess groupAdminProfileAccess
        {
            get { return this.groupAdminProfileAccessField; }
            set { this.groupAdminProfileAccessField = value; }
        }

        public GroupAdminUserAccess groupAdminUserAccess
        {
            get { return this.groupAdminUserAccessField; }
            set { this.groupAdminUserAccessField = value; }
        }

        public GroupAdminAdminAccess groupAdminAdminAccess
        {
            get { return this.groupAdminAdminAccessField; }
            set { this.groupAdminAdminAccessField = value; }
        }

        public GroupAdminDepartmentAccess groupAdminDepartmentAccess
        {
            get { return this.groupAdminDepartmentAccessField; }
            set { this.groupAdminDepartmentAccessField = value; }
        }

        public GroupAdminAccessDeviceAccess groupAdminAccessDeviceAccess
        {
            get { return this.groupAdminAccessDeviceAccessField; }
            set { this.groupAdminAccessDeviceAccessField = value; }
        }

        public GroupAdminEnhancedServiceInstanceAccess groupAdminEnhancedServiceInstanceAccess
        {
            get { return this.groupAdminEnhancedServiceInstanceAccessField; }
            set { this.groupAdminEnhancedServiceInstanceAccessField = value; }
        }

        public GroupAdminFeatureAccessCodeAccess groupAdminFeatureAccessCodeAccess
        {
            get { return this.groupAdminFeatureAccessCodeAccessField; }
            set { this.groupAdminFeatureAccessCodeAccessField = value; }
        }

        public GroupAdminPhoneNumberExtensionAccess groupAdminPhoneNumberExtensionAccess
        {
            get { return this.groupAdminPhoneNumberExtensionAccessField; }
            set { this.groupAdminPhoneNumberExtensionAccessField = value; }
        }

        public GroupAdminCallingLineIdNumberAccess groupAdminCallingLineIdNumberAccess
        {
            get { return this.groupAdminCallingLineIdNumberAccessField; }
            set { this.groupAdminCallingLineIdNumberAccessField = value; }
        }

        public GroupAdminServiceAccess groupAdminServiceAccess
        {
            get { return this.groupAdminServiceAccessField; }
            set { this.groupAdminServiceAccessField = value; }
        }

        public GroupAdminTrunkGroupAccess groupAdminTrunkGroupAccess
        {
            get { return this.groupAdminTrunkGroupAccessField; }
            set { this.groupAdminTrunkGroupAccessField = value; }
        }

        public GroupAdminVerifyTranslationAndRoutingAccess groupAdminVerifyTranslationAndRoutingAccess
        {
            get { return this.groupAdminVerifyTranslationAndRoutingAccessField; }
            set { this.groupAdminVerifyTranslationAndRoutingAccessField = value; }
        }

        public GroupAdminSessionAdmissionControlAccess groupAdminSessionAdmissionControlAccess
        {
            get { return this.groupAdminSessionAdmissionControlAccessField; }
            set { this.groupAdminSessionAdmissionControlAccessField = value; }
        }

        public GroupAdminOfficeZoneAccess groupAdminOfficeZoneAccess
        {
            get { return this.groupAdminOfficeZoneAccessField; }
            set { this.groupAdminOfficeZoneAccessField = value; }
        }

        public GroupAdminNumberActivationAccess groupAdminNumberActivationAccess
        {
            get { return this.groupAdminNumberActivationAccessField; }
            set { this.groupAdminNumberActivationAccessField = value; }
        }

        public GroupAdminDialableCallerIDAccess groupAdminDialableCallerIDAccess
        {
            get { return this.groupAdminDialableCallerIDAccessField; }
            set { this.groupAdminDialableCallerIDAccessField = value; }
        }

        public GroupAdminCommunicationBarringUserProfileAccess groupAdminCommunicationBarringUserProfileAccess
        {
            get { return this.groupAdminCommunicationBarringUserProfileAccessField; }
            set { this.groupAdminCommunicationBarringUserProfileAccessField = value; }
        }

        public ServiceProviderAdminProfileAccess serviceProviderAdminProfileAccess
        {
            get { return this.serviceProviderAdminProfileAccessField; }
            set { this.serviceProviderAdminProfileAccessField = value; }
        }

        public ServiceProviderAdminGroupAccess serviceProviderAdminGroupAccess
        {
            get { return this.serviceProviderAdminGroupAccessField; }
            set { this.serviceProviderAdminGroupAccessField = value; }
        }

        public ServiceProviderAdminUserAccess serviceProviderAdminUserAccess
        {
            get { return this.serviceProviderAdminUserAccessField; }
            set { this.serviceProviderAdminUserAccessField = value; }
        }

        public ServiceProviderAdminAdminAccess serviceProviderAdminAdminAccess
        {
            get { return this.serviceProviderAdminAdminAccessField; }
            set { this.serviceProviderAdminAdminAccessField = value; }
        }

        public ServiceProviderAdminDepartmentAccess serviceProviderAdminDepartmentAccess
        {
            get { return this.serviceProviderAdminDepartmentAccessField; }
            set { this.serviceProviderAdminDepartmentAccessField = value; }
        }

        public ServiceProviderAdminAccessDeviceAccess serviceProviderAdminAccessDeviceAccess
        {
            get { return this.serviceProviderAdminAccessDeviceAccessField; }
            set { this.serviceProviderAdminAccessDeviceAccessField = value; }
        }

        public ServiceProviderAdminPhoneNumberExtensionAccess serviceProviderAdminPhoneNumberExtensionAccess
        {
            get { return this.serviceProviderAdminPhoneNumberExtensionAccessField; }
            set { this.serviceProviderAdminPhoneNumberExtensionAccessField = value; }
        }

        public ServiceProviderAdminCallingLineIdNumberAccess serviceProviderAdminCallingLineIdNumberAccess
        {
            get { return this.serviceProviderAdminCallingLineIdNumberAccessField; }
            set { this.serviceProviderAdminCallingLineIdNumberAccessField = value; }
        }

        public ServiceProviderAdminServiceAccess serviceProviderAdminServiceAccess
        {
            get { return this.serviceProviderAdminServiceAccessField; }
            set { this.serviceProviderAdminServiceAccessField = value; }
        }

        public ServiceProviderAdminServicePackAccess serviceProviderAdminServicePackAccess
        {
            get { return this.serviceProviderAdminServicePackAccessField; }
            set { this.serviceProviderAdminServicePackAccessField = value; }
        }

        public ServiceProviderAdminSessionAdmissionControlAccess serviceProviderAdminSessionAdmissionControlAccess
        {
            get { return this.serviceProviderAdminSessionAdmissionControlAccessField; }
            set { this.serviceProviderAdminSessionAdmissionControlAccessField = value; }
        }

        public ServiceProviderAdminVerifyTranslationAndRoutingAccess serviceProviderAdminVerifyTranslationAndRoutingAccess
        {
            get { return this.serviceProviderAdminVerifyTranslationAndRoutingAccessField; }
            set { this.serviceProviderAdminVerifyTranslationAndRoutingAccessField = value; }
        }

        public ServiceProviderAdminWebBrandingAccess serviceProviderAdminWebBrandingAccess
        {
            get { return this.serviceProviderAdminWebBrandingAccessField; }
            set { this.serviceProviderAdminWebBrandingAccessField = value; }
        }

        public ServiceProviderAdminOfficeZoneAccess serviceProviderAdminOfficeZoneAccess
        {
            get { return this.serviceProviderAdminOfficeZoneAccessField; }
            set { this.serviceProviderAdminOfficeZoneAccessField = value; }
        }

        public ServiceProviderAdminCommunicationBarringAccess serviceProviderAdminCommunicationBarringAccess
        {
            get { return this.serviceProviderAdminCommunicationBarringAccessField; }
            set { this.serviceProviderAdminCommunicationBarringAccessField = value; }
        }

        public EnterpriseAdminNetworkPolicyAccess enterpriseAdminNetworkPolicyAccess
        {
            get { return this.enterpriseAdminNetworkPolicyAccessField; }
            set { this.enterpriseAdminNetworkPolicyAccessField = value; }
        }

        public EnterpriseAdminNumberActivationAccess enterpriseAdminNumberActivationAccess
        {
            get { return this.enterpriseAdminNumberActivationAccessField; }
            set { this.enterpriseAdminNumberActivationAccessField = value; }
        }

        public ServiceProviderAdminDialableCallerIDAccess serviceProviderAdminDialableCallerIDAccess
        {
            get { return this.serviceProviderAdminDialableCallerIDAccessField; }
            set { this.serviceProviderAdminDialableCallerIDAccessField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemNumberPortabilityQueryStatusGetResponse : OCIDataResponse
    {
        private string treatmentFileNameField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string treatmentFileName
        {
            get { return this.treatmentFileNameField; }
            set { this.treatmentFileNameField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemNumberPortabilityQueryGetResponse : OCIDataResponse
    {
        private bool continueCallAsDialedOnTimeoutOrErrorField;

        private int numberPortabilityNameLookupTimeoutMillisecondsField;

        public bool continueCallAsDialedOnTimeoutOrError
        {
            get { return this.continueCallAsDialedOnTimeoutOrErrorField; }
            set { this.continueCallAsDialedOnTimeoutOrErrorField = value; }
        }

        public int numberPortabilityNameLookupTimeoutMilliseconds
        {
            get { return this.numberPortabilityNameLookupTimeoutMillisecondsField; }
            set { this.numberPortabilityNameLookupTimeoutMillisecondsField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemNumberActivationGetResponse21 : OCIDataResponse
    {
        private NumberActivationMode numberActivationModeField;

        private bool enableEnterpriseTrunkNumberRangeActivationField;

        public NumberActivationMode numberActivationMode
        {
            get { return this.numberActivationModeField; }
            set { this.numberActivationModeField = value; }
        }

        public bool enableEnterpriseTrunkNumberRangeActivation
        {
            get { return this.enableEnterpriseTrunkNumberRangeActivationField; }
            set { this.enableEnterpriseTrunkNumberRangeActivationField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemNetworkClassOfServiceGetResponse19sp1 : OCIDataResponse
    {
        private string descriptionField;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile0Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile1Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile2Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile3Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile4Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile5Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile6Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile7Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile8Field;

        private NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile9Field;

        private string networkTranslationIndexField;

        private string callProcessingPolicyProfileNameField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile0
        {
            get { return this.communicationBarringProfile0Field; }
            set { this.communicationBarringProfile0Field = value; }
        }

        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile1
        {
            get { return this.communicationBarringProfile1Field; }
            set { this.communicationBarringProfile1Field = value; }
        }

        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile2
        {
            get { return this.communicationBarringProfile2Field; }
            set { this.communicationBarringProfile2Field = value; }
        }

        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile3
        {
            get { return this.communicationBarringProfile3Field; }
            set { this.communicationBarringProfile3Field = value; }
        }

        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile4
        {
            get { return this.communicationBarringProfile4Field; }
            set { this.communicationBarringProfile4Field = value; }
        }

        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile5
        {
            get { return this.communicationBarringProfile5Field; }
            set { this.communicationBarringProfile5Field = value; }
        }

        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile6
        {
            get { return this.communicationBarringProfile6Field; }
            set { this.communicationBarringProfile6Field = value; }
        }

        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile7
        {
            get { return this.communicationBarringProfile7Field; }
            set { this.communicationBarringProfile7Field = value; }
        }

        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile8
        {
            get { return this.communicationBarringProfile8Field; }
            set { this.communicationBarringProfile8Field = value; }
        }

        public NetworkClassOfServiceCommunicationBarringProfile communicationBarringProfile9
        {
            get { return this.communicationBarringProfile9Field; }
            set { this.communicationBarringProfile9Field = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string networkTranslationIndex
        {
            get { return this.networkTranslationIndexField; }
            set { this.networkTranslationIndexField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string callProcessingPolicyProfileName
        {
            get { return this.callProcessingPolicyProfileNameField; }
            set { this.callProcessingPolicyProfileNameField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemMediaGroupGetListResponse : OCIDataResponse
    {
        private string[] nameField;

        [System.Xml.Serialization.XmlElementAttribute("name", DataType = "token")]
        public string[] name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemLicensingGetSystemLicenseListResponse21sp1 : OCIDataResponse
    {
        private SystemLicenseType21sp1[] licenseField;

        [System.Xml.Serialization.XmlElementAttribute("license")]
        public SystemLicenseType21sp1[] license
        {
            get { return this.licenseField; }
            set { this.licenseField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemHPBXMobileTerminationGetResponse : OCIDataResponse
    {
        private string routingPrefixField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string routingPrefix
        {
            get { return this.routingPrefixField; }
            set { this.routingPrefixField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemGeographicRedundancyPeerSipConnectionMonitoringGetResponse : OCIDataResponse
    {
        private bool enabledField;

        private int heartbeatIntervalField;

        private int heartbeatTimeoutField;

        public bool enabled
        {
            get { return this.enabledField; }
            set { this.enabledField = value; }
        }

        public int heartbeatInterval
        {
            get { return this.heartbeatIntervalField; }
            set { this.heartbeatIntervalField = value; }
        }

        public int heartbeatTimeout
        {
            get { return this.heartbeatTimeoutField; }
            set { this.heartbeatTimeoutField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemFileRepositoryDeviceGetResponse20 : OCIDataResponse
    {
        private string rootDirectoryField;

        private int portField;

        private bool portFieldSpecified;

        private object itemField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string rootDirectory
        {
            get { return this.rootDirectoryField; }
            set { this.rootDirectoryField = value; }
        }

        public int port
        {
            get { return this.portField; }
            set { this.portField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified
        {
            get { return this.portFieldSpecified; }
            set { this.portFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("protocolFTP", typeof(FileRepositoryProtocolFTP16))]
        [System.Xml.Serialization.XmlElementAttribute("protocolWebDAV", typeof(FileRepositoryProtocolWebDAV20))]
        public object Item
        {
            get { return this.itemField; }
            set { this.itemField = value; }
        }
    }
}

#pragma warning restore 1591
