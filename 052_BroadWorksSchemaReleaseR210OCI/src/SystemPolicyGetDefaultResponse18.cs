namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.6.1055.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SystemPolicyGetDefaultResponse18 : OCIDataResponse
    {
        /// <remarks/>
        public GroupCallingPlanAccess groupCallingPlanAccess { get; set; }

        /// <remarks/>
        public GroupExtensionAccess groupExtensionAccess { get; set; }

        /// <remarks/>
        public GroupLDAPIntegrationAccess groupLDAPIntegrationAccess { get; set; }

        /// <remarks/>
        public GroupVoiceMessagingAccess groupVoiceMessagingAccess { get; set; }

        /// <remarks/>
        public GroupDepartmentAdminUserAccess groupDepartmentAdminUserAccess { get; set; }

        /// <remarks/>
        public GroupDepartmentAdminTrunkGroupAccess groupDepartmentAdminTrunkGroupAccess { get; set; }

        /// <remarks/>
        public GroupDepartmentAdminPhoneNumberExtensionAccess groupDepartmentAdminPhoneNumberExtensionAccess { get; set; }

        /// <remarks/>
        public GroupDepartmentAdminCallingLineIdNumberAccess groupDepartmentAdminCallingLineIdNumberAccess { get; set; }

        /// <remarks/>
        public GroupUserAuthenticationAccess groupUserAuthenticationAccess { get; set; }

        /// <remarks/>
        public GroupUserGroupDirectoryAccess groupUserGroupDirectoryAccess { get; set; }

        /// <remarks/>
        public GroupUserProfileAccess groupUserProfileAccess { get; set; }

        /// <remarks/>
        public GroupUserCallLogAccess groupUserEnhancedCallLogsAccess { get; set; }

        /// <remarks/>
        public GroupAdminProfileAccess groupAdminProfileAccess { get; set; }

        /// <remarks/>
        public GroupAdminUserAccess groupAdminUserAccess { get; set; }

        /// <remarks/>
        public GroupAdminAdminAccess groupAdminAdminAccess { get; set; }

        /// <remarks/>
        public GroupAdminDepartmentAccess groupAdminDepartmentAccess { get; set; }

        /// <remarks/>
        public GroupAdminAccessDeviceAccess groupAdminAccessDeviceAccess { get; set; }

        /// <remarks/>
        public GroupAdminEnhancedServiceInstanceAccess groupAdminEnhancedServiceInstanceAccess { get; set; }

        /// <remarks/>
        public GroupAdminFeatureAccessCodeAccess groupAdminFeatureAccessCodeAccess { get; set; }

        /// <remarks/>
        public GroupAdminPhoneNumberExtensionAccess groupAdminPhoneNumberExtensionAccess { get; set; }

        /// <remarks/>
        public GroupAdminCallingLineIdNumberAccess groupAdminCallingLineIdNumberAccess { get; set; }

        /// <remarks/>
        public GroupAdminServiceAccess groupAdminServiceAccess { get; set; }

        /// <remarks/>
        public GroupAdminTrunkGroupAccess groupAdminTrunkGroupAccess { get; set; }

        /// <remarks/>
        public GroupAdminSessionAdmissionControlAccess groupAdminSessionAdmissionControlAccess { get; set; }

        /// <remarks/>
        public GroupAdminOfficeZoneAccess groupAdminOfficeZoneAccess { get; set; }

        /// <remarks/>
        public GroupAdminNumberActivationAccess groupAdminNumberActivationAccess { get; set; }

        /// <remarks/>
        public GroupAdminDialableCallerIDAccess groupAdminDialableCallerIDAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminProfileAccess serviceProviderAdminProfileAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminGroupAccess serviceProviderAdminGroupAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminUserAccess serviceProviderAdminUserAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminAdminAccess serviceProviderAdminAdminAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminDepartmentAccess serviceProviderAdminDepartmentAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminAccessDeviceAccess serviceProviderAdminAccessDeviceAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminPhoneNumberExtensionAccess serviceProviderAdminPhoneNumberExtensionAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminCallingLineIdNumberAccess serviceProviderAdminCallingLineIdNumberAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminServiceAccess serviceProviderAdminServiceAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminServicePackAccess serviceProviderAdminServicePackAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminSessionAdmissionControlAccess serviceProviderAdminSessionAdmissionControlAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminWebBrandingAccess serviceProviderAdminWebBrandingAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminOfficeZoneAccess serviceProviderAdminOfficeZoneAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminCommunicationBarringAccess serviceProviderAdminCommunicationBarringAccess { get; set; }

        /// <remarks/>
        public EnterpriseAdminNetworkPolicyAccess enterpriseAdminNetworkPolicyAccess { get; set; }

        /// <remarks/>
        public EnterpriseAdminNumberActivationAccess enterpriseAdminNumberActivationAccess { get; set; }

        /// <remarks/>
        public ServiceProviderAdminDialableCallerIDAccess serviceProviderAdminDialableCallerIDAccess { get; set; }
    }
}
