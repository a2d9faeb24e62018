namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemPolicyGetDefaultResponse19sp1 : OCIDataResponse {
        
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
        
        private ServiceProviderAdminWebBrandingAccess serviceProviderAdminWebBrandingAccessField;
        
        private ServiceProviderAdminOfficeZoneAccess serviceProviderAdminOfficeZoneAccessField;
        
        private ServiceProviderAdminCommunicationBarringAccess serviceProviderAdminCommunicationBarringAccessField;
        
        private EnterpriseAdminNetworkPolicyAccess enterpriseAdminNetworkPolicyAccessField;
        
        private EnterpriseAdminNumberActivationAccess enterpriseAdminNumberActivationAccessField;
        
        private ServiceProviderAdminDialableCallerIDAccess serviceProviderAdminDialableCallerIDAccessField;
        
        public GroupCallingPlanAccess groupCallingPlanAccess {
            get {
                return this.groupCallingPlanAccessField;
            }
            set {
                this.groupCallingPlanAccessField = value;
            }
        }
        
        public GroupExtensionAccess groupExtensionAccess {
            get {
                return this.groupExtensionAccessField;
            }
            set {
                this.groupExtensionAccessField = value;
            }
        }
        
        public GroupLDAPIntegrationAccess groupLDAPIntegrationAccess {
            get {
                return this.groupLDAPIntegrationAccessField;
            }
            set {
                this.groupLDAPIntegrationAccessField = value;
            }
        }
        
        public GroupVoiceMessagingAccess groupVoiceMessagingAccess {
            get {
                return this.groupVoiceMessagingAccessField;
            }
            set {
                this.groupVoiceMessagingAccessField = value;
            }
        }
        
        public GroupDepartmentAdminUserAccess groupDepartmentAdminUserAccess {
            get {
                return this.groupDepartmentAdminUserAccessField;
            }
            set {
                this.groupDepartmentAdminUserAccessField = value;
            }
        }
        
        public GroupDepartmentAdminTrunkGroupAccess groupDepartmentAdminTrunkGroupAccess {
            get {
                return this.groupDepartmentAdminTrunkGroupAccessField;
            }
            set {
                this.groupDepartmentAdminTrunkGroupAccessField = value;
            }
        }
        
        public GroupDepartmentAdminPhoneNumberExtensionAccess groupDepartmentAdminPhoneNumberExtensionAccess {
            get {
                return this.groupDepartmentAdminPhoneNumberExtensionAccessField;
            }
            set {
                this.groupDepartmentAdminPhoneNumberExtensionAccessField = value;
            }
        }
        
        public GroupDepartmentAdminCallingLineIdNumberAccess groupDepartmentAdminCallingLineIdNumberAccess {
            get {
                return this.groupDepartmentAdminCallingLineIdNumberAccessField;
            }
            set {
                this.groupDepartmentAdminCallingLineIdNumberAccessField = value;
            }
        }
        
        public GroupUserAuthenticationAccess groupUserAuthenticationAccess {
            get {
                return this.groupUserAuthenticationAccessField;
            }
            set {
                this.groupUserAuthenticationAccessField = value;
            }
        }
        
        public GroupUserGroupDirectoryAccess groupUserGroupDirectoryAccess {
            get {
                return this.groupUserGroupDirectoryAccessField;
            }
            set {
                this.groupUserGroupDirectoryAccessField = value;
            }
        }
        
        public GroupUserProfileAccess groupUserProfileAccess {
            get {
                return this.groupUserProfileAccessField;
            }
            set {
                this.groupUserProfileAccessField = value;
            }
        }
        
        public GroupUserCallLogAccess groupUserEnhancedCallLogsAccess {
            get {
                return this.groupUserEnhancedCallLogsAccessField;
            }
            set {
                this.groupUserEnhancedCallLogsAccessField = value;
            }
        }
        
        public GroupAdminProfileAccess groupAdminProfileAccess {
            get {
                return this.groupAdminProfileAccessField;
            }
            set {
                this.groupAdminProfileAccessField = value;
            }
        }
        
        public GroupAdminUserAccess groupAdminUserAccess {
            get {
                return this.groupAdminUserAccessField;
            }
            set {
                this.groupAdminUserAccessField = value;
            }
        }
        
        public GroupAdminAdminAccess groupAdminAdminAccess {
            get {
                return this.groupAdminAdminAccessField;
            }
            set {
                this.groupAdminAdminAccessField = value;
            }
        }
        
        public GroupAdminDepartmentAccess groupAdminDepartmentAccess {
            get {
                return this.groupAdminDepartmentAccessField;
            }
            set {
                this.groupAdminDepartmentAccessField = value;
            }
        }
        
        public GroupAdminAccessDeviceAccess groupAdminAccessDeviceAccess {
            get {
                return this.groupAdminAccessDeviceAccessField;
            }
            set {
                this.groupAdminAccessDeviceAccessField = value;
            }
        }
        
        public GroupAdminEnhancedServiceInstanceAccess groupAdminEnhancedServiceInstanceAccess {
            get {
                return this.groupAdminEnhancedServiceInstanceAccessField;
            }
            set {
                this.groupAdminEnhancedServiceInstanceAccessField = value;
            }
        }
        
        public GroupAdminFeatureAccessCodeAccess groupAdminFeatureAccessCodeAccess {
            get {
                return this.groupAdminFeatureAccessCodeAccessField;
            }
            set {
                this.groupAdminFeatureAccessCodeAccessField = value;
            }
        }
        
        public GroupAdminPhoneNumberExtensionAccess groupAdminPhoneNumberExtensionAccess {
            get {
                return this.groupAdminPhoneNumberExtensionAccessField;
            }
            set {
                this.groupAdminPhoneNumberExtensionAccessField = value;
            }
        }
        
        public GroupAdminCallingLineIdNumberAccess groupAdminCallingLineIdNumberAccess {
            get {
                return this.groupAdminCallingLineIdNumberAccessField;
            }
            set {
                this.groupAdminCallingLineIdNumberAccessField = value;
            }
        }
        
        public GroupAdminServiceAccess groupAdminServiceAccess {
            get {
                return this.groupAdminServiceAccessField;
            }
            set {
                this.groupAdminServiceAccessField = value;
            }
        }
        
        public GroupAdminTrunkGroupAccess groupAdminTrunkGroupAccess {
            get {
                return this.groupAdminTrunkGroupAccessField;
            }
            set {
                this.groupAdminTrunkGroupAccessField = value;
            }
        }
        
        public GroupAdminSessionAdmissionControlAccess groupAdminSessionAdmissionControlAccess {
            get {
                return this.groupAdminSessionAdmissionControlAccessField;
            }
            set {
                this.groupAdminSessionAdmissionControlAccessField = value;
            }
        }
        
        public GroupAdminOfficeZoneAccess groupAdminOfficeZoneAccess {
            get {
                return this.groupAdminOfficeZoneAccessField;
            }
            set {
                this.groupAdminOfficeZoneAccessField = value;
            }
        }
        
        public GroupAdminNumberActivationAccess groupAdminNumberActivationAccess {
            get {
                return this.groupAdminNumberActivationAccessField;
            }
            set {
                this.groupAdminNumberActivationAccessField = value;
            }
        }
        
        public GroupAdminDialableCallerIDAccess groupAdminDialableCallerIDAccess {
            get {
                return this.groupAdminDialableCallerIDAccessField;
            }
            set {
                this.groupAdminDialableCallerIDAccessField = value;
            }
        }
        
        public GroupAdminCommunicationBarringUserProfileAccess groupAdminCommunicationBarringUserProfileAccess {
            get {
                return this.groupAdminCommunicationBarringUserProfileAccessField;
            }
            set {
                this.groupAdminCommunicationBarringUserProfileAccessField = value;
            }
        }
        
        public ServiceProviderAdminProfileAccess serviceProviderAdminProfileAccess {
            get {
                return this.serviceProviderAdminProfileAccessField;
            }
            set {
                this.serviceProviderAdminProfileAccessField = value;
            }
        }
        
        public ServiceProviderAdminGroupAccess serviceProviderAdminGroupAccess {
            get {
                return this.serviceProviderAdminGroupAccessField;
            }
            set {
                this.serviceProviderAdminGroupAccessField = value;
            }
        }
        
        public ServiceProviderAdminUserAccess serviceProviderAdminUserAccess {
            get {
                return this.serviceProviderAdminUserAccessField;
            }
            set {
                this.serviceProviderAdminUserAccessField = value;
            }
        }
        
        public ServiceProviderAdminAdminAccess serviceProviderAdminAdminAccess {
            get {
                return this.serviceProviderAdminAdminAccessField;
            }
            set {
                this.serviceProviderAdminAdminAccessField = value;
            }
        }
        
        public ServiceProviderAdminDepartmentAccess serviceProviderAdminDepartmentAccess {
            get {
                return this.serviceProviderAdminDepartmentAccessField;
            }
            set {
                this.serviceProviderAdminDepartmentAccessField = value;
            }
        }
        
        public ServiceProviderAdminAccessDeviceAccess serviceProviderAdminAccessDeviceAccess {
            get {
                return this.serviceProviderAdminAccessDeviceAccessField;
            }
            set {
                this.serviceProviderAdminAccessDeviceAccessField = value;
            }
        }
        
        public ServiceProviderAdminPhoneNumberExtensionAccess serviceProviderAdminPhoneNumberExtensionAccess {
            get {
                return this.serviceProviderAdminPhoneNumberExtensionAccessField;
            }
            set {
                this.serviceProviderAdminPhoneNumberExtensionAccessField = value;
            }
        }
        
        public ServiceProviderAdminCallingLineIdNumberAccess serviceProviderAdminCallingLineIdNumberAccess {
            get {
                return this.serviceProviderAdminCallingLineIdNumberAccessField;
            }
            set {
                this.serviceProviderAdminCallingLineIdNumberAccessField = value;
            }
        }
        
        public ServiceProviderAdminServiceAccess serviceProviderAdminServiceAccess {
            get {
                return this.serviceProviderAdminServiceAccessField;
            }
            set {
                this.serviceProviderAdminServiceAccessField = value;
            }
        }
        
        public ServiceProviderAdminServicePackAccess serviceProviderAdminServicePackAccess {
            get {
                return this.serviceProviderAdminServicePackAccessField;
            }
            set {
                this.serviceProviderAdminServicePackAccessField = value;
            }
        }
        
        public ServiceProviderAdminSessionAdmissionControlAccess serviceProviderAdminSessionAdmissionControlAccess {
            get {
                return this.serviceProviderAdminSessionAdmissionControlAccessField;
            }
            set {
                this.serviceProviderAdminSessionAdmissionControlAccessField = value;
            }
        }
        
        public ServiceProviderAdminWebBrandingAccess serviceProviderAdminWebBrandingAccess {
            get {
                return this.serviceProviderAdminWebBrandingAccessField;
            }
            set {
                this.serviceProviderAdminWebBrandingAccessField = value;
            }
        }
        
        public ServiceProviderAdminOfficeZoneAccess serviceProviderAdminOfficeZoneAccess {
            get {
                return this.serviceProviderAdminOfficeZoneAccessField;
            }
            set {
                this.serviceProviderAdminOfficeZoneAccessField = value;
            }
        }
        
        public ServiceProviderAdminCommunicationBarringAccess serviceProviderAdminCommunicationBarringAccess {
            get {
                return this.serviceProviderAdminCommunicationBarringAccessField;
            }
            set {
                this.serviceProviderAdminCommunicationBarringAccessField = value;
            }
        }
        
        public EnterpriseAdminNetworkPolicyAccess enterpriseAdminNetworkPolicyAccess {
            get {
                return this.enterpriseAdminNetworkPolicyAccessField;
            }
            set {
                this.enterpriseAdminNetworkPolicyAccessField = value;
            }
        }
        
        public EnterpriseAdminNumberActivationAccess enterpriseAdminNumberActivationAccess {
            get {
                return this.enterpriseAdminNumberActivationAccessField;
            }
            set {
                this.enterpriseAdminNumberActivationAccessField = value;
            }
        }
        
        public ServiceProviderAdminDialableCallerIDAccess serviceProviderAdminDialableCallerIDAccess {
            get {
                return this.serviceProviderAdminDialableCallerIDAccessField;
            }
            set {
                this.serviceProviderAdminDialableCallerIDAccessField = value;
            }
        }
    }
}
