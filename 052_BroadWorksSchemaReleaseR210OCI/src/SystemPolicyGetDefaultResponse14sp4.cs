namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemPolicyGetDefaultResponse14sp4 : OCIDataResponse {
        
        private GroupCallingPlanAccess groupCallingPlanAccessField;
        
        private GroupExtensionAccess groupExtensionAccessField;
        
        private GroupLDAPIntegrationAccess groupLDAPIntegrationAccessField;
        
        private GroupVoiceMessagingAccess groupVoiceMessagingAccessField;
        
        private GroupDepartmentAdminUserAccess groupDepartmentAdminUserAccessField;
        
        private GroupDepartmentAdminTrunkGroupAccess groupDepartmentAdminTrunkGroupAccessField;
        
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
        public GroupUserCallLogAccess groupUserEnhancedCallLogsAccess {
            get {
                return this.groupUserEnhancedCallLogsAccessField;
            }
            set {
                this.groupUserEnhancedCallLogsAccessField = value;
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
}
