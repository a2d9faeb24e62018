namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemPolicyModifyDefaultRequest14 : OCIRequest {

        private GroupCallingPlanAccess groupCallingPlanAccessField;

        private bool groupCallingPlanAccessFieldSpecified;

        private GroupExtensionAccess groupExtensionAccessField;

        private bool groupExtensionAccessFieldSpecified;

        private GroupLDAPIntegrationAccess groupLDAPIntegrationAccessField;

        private bool groupLDAPIntegrationAccessFieldSpecified;

        private GroupVoiceMessagingAccess groupVoiceMessagingAccessField;

        private bool groupVoiceMessagingAccessFieldSpecified;

        private GroupDepartmentAdminUserAccess groupDepartmentAdminUserAccessField;

        private bool groupDepartmentAdminUserAccessFieldSpecified;

        private GroupDepartmentAdminTrunkGroupAccess groupDepartmentAdminTrunkGroupAccessField;

        private bool groupDepartmentAdminTrunkGroupAccessFieldSpecified;

        private GroupDepartmentAdminPhoneNumberExtensionAccess groupDepartmentAdminPhoneNumberExtensionAccessField;

        private bool groupDepartmentAdminPhoneNumberExtensionAccessFieldSpecified;

        private GroupDepartmentAdminCallingLineIdNumberAccess groupDepartmentAdminCallingLineIdNumberAccessField;

        private bool groupDepartmentAdminCallingLineIdNumberAccessFieldSpecified;

        private GroupUserAuthenticationAccess groupUserAuthenticationAccessField;

        private bool groupUserAuthenticationAccessFieldSpecified;

        private GroupUserGroupDirectoryAccess groupUserGroupDirectoryAccessField;

        private bool groupUserGroupDirectoryAccessFieldSpecified;

        private GroupUserProfileAccess groupUserProfileAccessField;

        private bool groupUserProfileAccessFieldSpecified;

        private GroupUserCallLogAccess groupUserEnhancedCallLogsAccessField;

        private bool groupUserEnhancedCallLogsAccessFieldSpecified;

        private GroupAdminProfileAccess groupAdminProfileAccessField;

        private bool groupAdminProfileAccessFieldSpecified;

        private GroupAdminUserAccess groupAdminUserAccessField;

        private bool groupAdminUserAccessFieldSpecified;

        private GroupAdminAdminAccess groupAdminAdminAccessField;

        private bool groupAdminAdminAccessFieldSpecified;

        private GroupAdminDepartmentAccess groupAdminDepartmentAccessField;

        private bool groupAdminDepartmentAccessFieldSpecified;

        private GroupAdminAccessDeviceAccess groupAdminAccessDeviceAccessField;

        private bool groupAdminAccessDeviceAccessFieldSpecified;

        private GroupAdminEnhancedServiceInstanceAccess groupAdminEnhancedServiceInstanceAccessField;

        private bool groupAdminEnhancedServiceInstanceAccessFieldSpecified;

        private GroupAdminFeatureAccessCodeAccess groupAdminFeatureAccessCodeAccessField;

        private bool groupAdminFeatureAccessCodeAccessFieldSpecified;

        private GroupAdminPhoneNumberExtensionAccess groupAdminPhoneNumberExtensionAccessField;

        private bool groupAdminPhoneNumberExtensionAccessFieldSpecified;

        private GroupAdminCallingLineIdNumberAccess groupAdminCallingLineIdNumberAccessField;

        private bool groupAdminCallingLineIdNumberAccessFieldSpecified;

        private GroupAdminServiceAccess groupAdminServiceAccessField;

        private bool groupAdminServiceAccessFieldSpecified;

        private GroupAdminTrunkGroupAccess groupAdminTrunkGroupAccessField;

        private bool groupAdminTrunkGroupAccessFieldSpecified;

        private GroupAdminSessionAdmissionControlAccess groupAdminSessionAdmissionControlAccessField;

        private bool groupAdminSessionAdmissionControlAccessFieldSpecified;

        private GroupAdminDialableCallerIDAccess groupAdminDialableCallerIDAccessField;

        private bool groupAdminDialableCallerIDAccessFieldSpecified;

        private GroupAdminOfficeZoneAccess groupAdminOfficeZoneAccessField;

        private bool groupAdminOfficeZoneAccessFieldSpecified;

        private GroupAdminNumberActivationAccess groupAdminNumberActivationAccessField;

        private bool groupAdminNumberActivationAccessFieldSpecified;

        private ServiceProviderAdminProfileAccess serviceProviderAdminProfileAccessField;

        private bool serviceProviderAdminProfileAccessFieldSpecified;

        private ServiceProviderAdminGroupAccess serviceProviderAdminGroupAccessField;

        private bool serviceProviderAdminGroupAccessFieldSpecified;

        private ServiceProviderAdminUserAccess serviceProviderAdminUserAccessField;

        private bool serviceProviderAdminUserAccessFieldSpecified;

        private ServiceProviderAdminAdminAccess serviceProviderAdminAdminAccessField;

        private bool serviceProviderAdminAdminAccessFieldSpecified;

        private ServiceProviderAdminDepartmentAccess serviceProviderAdminDepartmentAccessField;

        private bool serviceProviderAdminDepartmentAccessFieldSpecified;

        private ServiceProviderAdminAccessDeviceAccess serviceProviderAdminAccessDeviceAccessField;

        private bool serviceProviderAdminAccessDeviceAccessFieldSpecified;

        private ServiceProviderAdminPhoneNumberExtensionAccess serviceProviderAdminPhoneNumberExtensionAccessField;

        private bool serviceProviderAdminPhoneNumberExtensionAccessFieldSpecified;

        private ServiceProviderAdminCallingLineIdNumberAccess serviceProviderAdminCallingLineIdNumberAccessField;

        private bool serviceProviderAdminCallingLineIdNumberAccessFieldSpecified;

        private ServiceProviderAdminServiceAccess serviceProviderAdminServiceAccessField;

        private bool serviceProviderAdminServiceAccessFieldSpecified;

        private ServiceProviderAdminServicePackAccess serviceProviderAdminServicePackAccessField;

        private bool serviceProviderAdminServicePackAccessFieldSpecified;

        private ServiceProviderAdminSessionAdmissionControlAccess serviceProviderAdminSessionAdmissionControlAccessField;

        private bool serviceProviderAdminSessionAdmissionControlAccessFieldSpecified;

        private ServiceProviderAdminWebBrandingAccess serviceProviderAdminWebBrandingAccessField;

        private bool serviceProviderAdminWebBrandingAccessFieldSpecified;

        private ServiceProviderAdminOfficeZoneAccess serviceProviderAdminOfficeZoneAccessField;

        private bool serviceProviderAdminOfficeZoneAccessFieldSpecified;

        private ServiceProviderAdminCommunicationBarringAccess serviceProviderAdminCommunicationBarringAccessField;

        private bool serviceProviderAdminCommunicationBarringAccessFieldSpecified;

        private EnterpriseAdminNetworkPolicyAccess enterpriseAdminNetworkPolicyAccessField;

        private bool enterpriseAdminNetworkPolicyAccessFieldSpecified;

        private ServiceProviderAdminDialableCallerIDAccess serviceProviderAdminDialableCallerIDAccessField;

        private bool serviceProviderAdminDialableCallerIDAccessFieldSpecified;

        private EnterpriseAdminNumberActivationAccess enterpriseAdminNumberActivationAccessField;

        private bool enterpriseAdminNumberActivationAccessFieldSpecified;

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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupCallingPlanAccessSpecified {
            get {
                return this.groupCallingPlanAccessFieldSpecified;
            }
            set {
                this.groupCallingPlanAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupExtensionAccessSpecified {
            get {
                return this.groupExtensionAccessFieldSpecified;
            }
            set {
                this.groupExtensionAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupLDAPIntegrationAccessSpecified {
            get {
                return this.groupLDAPIntegrationAccessFieldSpecified;
            }
            set {
                this.groupLDAPIntegrationAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupVoiceMessagingAccessSpecified {
            get {
                return this.groupVoiceMessagingAccessFieldSpecified;
            }
            set {
                this.groupVoiceMessagingAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupDepartmentAdminUserAccessSpecified {
            get {
                return this.groupDepartmentAdminUserAccessFieldSpecified;
            }
            set {
                this.groupDepartmentAdminUserAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupDepartmentAdminTrunkGroupAccessSpecified {
            get {
                return this.groupDepartmentAdminTrunkGroupAccessFieldSpecified;
            }
            set {
                this.groupDepartmentAdminTrunkGroupAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public GroupDepartmentAdminPhoneNumberExtensionAccess groupDepartmentAdminPhoneNumberExtensionAccess {
            get {
                return this.groupDepartmentAdminPhoneNumberExtensionAccessField;
            }
            set {
                this.groupDepartmentAdminPhoneNumberExtensionAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupDepartmentAdminPhoneNumberExtensionAccessSpecified {
            get {
                return this.groupDepartmentAdminPhoneNumberExtensionAccessFieldSpecified;
            }
            set {
                this.groupDepartmentAdminPhoneNumberExtensionAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public GroupDepartmentAdminCallingLineIdNumberAccess groupDepartmentAdminCallingLineIdNumberAccess {
            get {
                return this.groupDepartmentAdminCallingLineIdNumberAccessField;
            }
            set {
                this.groupDepartmentAdminCallingLineIdNumberAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupDepartmentAdminCallingLineIdNumberAccessSpecified {
            get {
                return this.groupDepartmentAdminCallingLineIdNumberAccessFieldSpecified;
            }
            set {
                this.groupDepartmentAdminCallingLineIdNumberAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupUserAuthenticationAccessSpecified {
            get {
                return this.groupUserAuthenticationAccessFieldSpecified;
            }
            set {
                this.groupUserAuthenticationAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupUserGroupDirectoryAccessSpecified {
            get {
                return this.groupUserGroupDirectoryAccessFieldSpecified;
            }
            set {
                this.groupUserGroupDirectoryAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupUserProfileAccessSpecified {
            get {
                return this.groupUserProfileAccessFieldSpecified;
            }
            set {
                this.groupUserProfileAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupUserEnhancedCallLogsAccessSpecified {
            get {
                return this.groupUserEnhancedCallLogsAccessFieldSpecified;
            }
            set {
                this.groupUserEnhancedCallLogsAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminProfileAccessSpecified {
            get {
                return this.groupAdminProfileAccessFieldSpecified;
            }
            set {
                this.groupAdminProfileAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminUserAccessSpecified {
            get {
                return this.groupAdminUserAccessFieldSpecified;
            }
            set {
                this.groupAdminUserAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminAdminAccessSpecified {
            get {
                return this.groupAdminAdminAccessFieldSpecified;
            }
            set {
                this.groupAdminAdminAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminDepartmentAccessSpecified {
            get {
                return this.groupAdminDepartmentAccessFieldSpecified;
            }
            set {
                this.groupAdminDepartmentAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminAccessDeviceAccessSpecified {
            get {
                return this.groupAdminAccessDeviceAccessFieldSpecified;
            }
            set {
                this.groupAdminAccessDeviceAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminEnhancedServiceInstanceAccessSpecified {
            get {
                return this.groupAdminEnhancedServiceInstanceAccessFieldSpecified;
            }
            set {
                this.groupAdminEnhancedServiceInstanceAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminFeatureAccessCodeAccessSpecified {
            get {
                return this.groupAdminFeatureAccessCodeAccessFieldSpecified;
            }
            set {
                this.groupAdminFeatureAccessCodeAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminPhoneNumberExtensionAccessSpecified {
            get {
                return this.groupAdminPhoneNumberExtensionAccessFieldSpecified;
            }
            set {
                this.groupAdminPhoneNumberExtensionAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public GroupAdminCallingLineIdNumberAccess groupAdminCallingLineIdNumberAccess {
            get {
                return this.groupAdminCallingLineIdNumberAccessField;
            }
            set {
                this.groupAdminCallingLineIdNumberAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminCallingLineIdNumberAccessSpecified {
            get {
                return this.groupAdminCallingLineIdNumberAccessFieldSpecified;
            }
            set {
                this.groupAdminCallingLineIdNumberAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminServiceAccessSpecified {
            get {
                return this.groupAdminServiceAccessFieldSpecified;
            }
            set {
                this.groupAdminServiceAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminTrunkGroupAccessSpecified {
            get {
                return this.groupAdminTrunkGroupAccessFieldSpecified;
            }
            set {
                this.groupAdminTrunkGroupAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public GroupAdminSessionAdmissionControlAccess groupAdminSessionAdmissionControlAccess {
            get {
                return this.groupAdminSessionAdmissionControlAccessField;
            }
            set {
                this.groupAdminSessionAdmissionControlAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminSessionAdmissionControlAccessSpecified {
            get {
                return this.groupAdminSessionAdmissionControlAccessFieldSpecified;
            }
            set {
                this.groupAdminSessionAdmissionControlAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public GroupAdminDialableCallerIDAccess groupAdminDialableCallerIDAccess {
            get {
                return this.groupAdminDialableCallerIDAccessField;
            }
            set {
                this.groupAdminDialableCallerIDAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminDialableCallerIDAccessSpecified {
            get {
                return this.groupAdminDialableCallerIDAccessFieldSpecified;
            }
            set {
                this.groupAdminDialableCallerIDAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public GroupAdminOfficeZoneAccess groupAdminOfficeZoneAccess {
            get {
                return this.groupAdminOfficeZoneAccessField;
            }
            set {
                this.groupAdminOfficeZoneAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminOfficeZoneAccessSpecified {
            get {
                return this.groupAdminOfficeZoneAccessFieldSpecified;
            }
            set {
                this.groupAdminOfficeZoneAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public GroupAdminNumberActivationAccess groupAdminNumberActivationAccess {
            get {
                return this.groupAdminNumberActivationAccessField;
            }
            set {
                this.groupAdminNumberActivationAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAdminNumberActivationAccessSpecified {
            get {
                return this.groupAdminNumberActivationAccessFieldSpecified;
            }
            set {
                this.groupAdminNumberActivationAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminProfileAccessSpecified {
            get {
                return this.serviceProviderAdminProfileAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminProfileAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminGroupAccessSpecified {
            get {
                return this.serviceProviderAdminGroupAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminGroupAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminUserAccessSpecified {
            get {
                return this.serviceProviderAdminUserAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminUserAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminAdminAccessSpecified {
            get {
                return this.serviceProviderAdminAdminAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminAdminAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminDepartmentAccess ServiceProviderAdminDepartmentAccess {
            get {
                return this.serviceProviderAdminDepartmentAccessField;
            }
            set {
                this.serviceProviderAdminDepartmentAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceProviderAdminDepartmentAccessSpecified {
            get {
                return this.serviceProviderAdminDepartmentAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminDepartmentAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminAccessDeviceAccessSpecified {
            get {
                return this.serviceProviderAdminAccessDeviceAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminAccessDeviceAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminPhoneNumberExtensionAccessSpecified {
            get {
                return this.serviceProviderAdminPhoneNumberExtensionAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminPhoneNumberExtensionAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminCallingLineIdNumberAccess serviceProviderAdminCallingLineIdNumberAccess {
            get {
                return this.serviceProviderAdminCallingLineIdNumberAccessField;
            }
            set {
                this.serviceProviderAdminCallingLineIdNumberAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminCallingLineIdNumberAccessSpecified {
            get {
                return this.serviceProviderAdminCallingLineIdNumberAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminCallingLineIdNumberAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminServiceAccessSpecified {
            get {
                return this.serviceProviderAdminServiceAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminServiceAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminServicePackAccessSpecified {
            get {
                return this.serviceProviderAdminServicePackAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminServicePackAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminSessionAdmissionControlAccess serviceProviderAdminSessionAdmissionControlAccess {
            get {
                return this.serviceProviderAdminSessionAdmissionControlAccessField;
            }
            set {
                this.serviceProviderAdminSessionAdmissionControlAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminSessionAdmissionControlAccessSpecified {
            get {
                return this.serviceProviderAdminSessionAdmissionControlAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminSessionAdmissionControlAccessFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminWebBrandingAccessSpecified {
            get {
                return this.serviceProviderAdminWebBrandingAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminWebBrandingAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminOfficeZoneAccess serviceProviderAdminOfficeZoneAccess {
            get {
                return this.serviceProviderAdminOfficeZoneAccessField;
            }
            set {
                this.serviceProviderAdminOfficeZoneAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminOfficeZoneAccessSpecified {
            get {
                return this.serviceProviderAdminOfficeZoneAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminOfficeZoneAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminCommunicationBarringAccess serviceProviderAdminCommunicationBarringAccess {
            get {
                return this.serviceProviderAdminCommunicationBarringAccessField;
            }
            set {
                this.serviceProviderAdminCommunicationBarringAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminCommunicationBarringAccessSpecified {
            get {
                return this.serviceProviderAdminCommunicationBarringAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminCommunicationBarringAccessFieldSpecified = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enterpriseAdminNetworkPolicyAccessSpecified {
            get {
                return this.enterpriseAdminNetworkPolicyAccessFieldSpecified;
            }
            set {
                this.enterpriseAdminNetworkPolicyAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminDialableCallerIDAccess serviceProviderAdminDialableCallerIDAccess {
            get {
                return this.serviceProviderAdminDialableCallerIDAccessField;
            }
            set {
                this.serviceProviderAdminDialableCallerIDAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceProviderAdminDialableCallerIDAccessSpecified {
            get {
                return this.serviceProviderAdminDialableCallerIDAccessFieldSpecified;
            }
            set {
                this.serviceProviderAdminDialableCallerIDAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public EnterpriseAdminNumberActivationAccess enterpriseAdminNumberActivationAccess {
            get {
                return this.enterpriseAdminNumberActivationAccessField;
            }
            set {
                this.enterpriseAdminNumberActivationAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enterpriseAdminNumberActivationAccessSpecified {
            get {
                return this.enterpriseAdminNumberActivationAccessFieldSpecified;
            }
            set {
                this.enterpriseAdminNumberActivationAccessFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemPolicyGetDefaultRequest18 : OCIRequest {
    }
}
