namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderAdminModifyPolicyRequest14 : OCIRequest {
        
        private string userIdField;
        
        private ServiceProviderAdminProfileAccess profileAccessField;
        
        private bool profileAccessFieldSpecified;
        
        private ServiceProviderAdminGroupAccess groupAccessField;
        
        private bool groupAccessFieldSpecified;
        
        private ServiceProviderAdminUserAccess userAccessField;
        
        private bool userAccessFieldSpecified;
        
        private ServiceProviderAdminAdminAccess adminAccessField;
        
        private bool adminAccessFieldSpecified;
        
        private ServiceProviderAdminDepartmentAccess departmentAccessField;
        
        private bool departmentAccessFieldSpecified;
        
        private ServiceProviderAdminAccessDeviceAccess accessDeviceAccessField;
        
        private bool accessDeviceAccessFieldSpecified;
        
        private ServiceProviderAdminPhoneNumberExtensionAccess phoneNumberExtensionAccessField;
        
        private bool phoneNumberExtensionAccessFieldSpecified;
        
        private ServiceProviderAdminCallingLineIdNumberAccess callingLineIdNumberAccessField;
        
        private bool callingLineIdNumberAccessFieldSpecified;
        
        private ServiceProviderAdminServiceAccess serviceAccessField;
        
        private bool serviceAccessFieldSpecified;
        
        private ServiceProviderAdminServicePackAccess servicePackAccessField;
        
        private bool servicePackAccessFieldSpecified;
        
        private ServiceProviderAdminSessionAdmissionControlAccess sessionAdmissionControlAccessField;
        
        private bool sessionAdmissionControlAccessFieldSpecified;
        
        private ServiceProviderAdminWebBrandingAccess webBrandingAccessField;
        
        private bool webBrandingAccessFieldSpecified;
        
        private ServiceProviderAdminOfficeZoneAccess officeZoneAccessField;
        
        private bool officeZoneAccessFieldSpecified;
        
        private ServiceProviderAdminCommunicationBarringAccess communicationBarringAccessField;
        
        private bool communicationBarringAccessFieldSpecified;
        
        private EnterpriseAdminNetworkPolicyAccess networkPolicyAccessField;
        
        private bool networkPolicyAccessFieldSpecified;
        
        private EnterpriseAdminNumberActivationAccess numberActivationAccessField;
        
        private bool numberActivationAccessFieldSpecified;
        
        private ServiceProviderAdminDialableCallerIDAccess dialableCallerIDAccessField;
        
        private bool dialableCallerIDAccessFieldSpecified;
        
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
        public ServiceProviderAdminProfileAccess profileAccess {
            get {
                return this.profileAccessField;
            }
            set {
                this.profileAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool profileAccessSpecified {
            get {
                return this.profileAccessFieldSpecified;
            }
            set {
                this.profileAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminGroupAccess groupAccess {
            get {
                return this.groupAccessField;
            }
            set {
                this.groupAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupAccessSpecified {
            get {
                return this.groupAccessFieldSpecified;
            }
            set {
                this.groupAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminUserAccess userAccess {
            get {
                return this.userAccessField;
            }
            set {
                this.userAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userAccessSpecified {
            get {
                return this.userAccessFieldSpecified;
            }
            set {
                this.userAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminAdminAccess adminAccess {
            get {
                return this.adminAccessField;
            }
            set {
                this.adminAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adminAccessSpecified {
            get {
                return this.adminAccessFieldSpecified;
            }
            set {
                this.adminAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminDepartmentAccess departmentAccess {
            get {
                return this.departmentAccessField;
            }
            set {
                this.departmentAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool departmentAccessSpecified {
            get {
                return this.departmentAccessFieldSpecified;
            }
            set {
                this.departmentAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminAccessDeviceAccess accessDeviceAccess {
            get {
                return this.accessDeviceAccessField;
            }
            set {
                this.accessDeviceAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accessDeviceAccessSpecified {
            get {
                return this.accessDeviceAccessFieldSpecified;
            }
            set {
                this.accessDeviceAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminPhoneNumberExtensionAccess phoneNumberExtensionAccess {
            get {
                return this.phoneNumberExtensionAccessField;
            }
            set {
                this.phoneNumberExtensionAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phoneNumberExtensionAccessSpecified {
            get {
                return this.phoneNumberExtensionAccessFieldSpecified;
            }
            set {
                this.phoneNumberExtensionAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminCallingLineIdNumberAccess callingLineIdNumberAccess {
            get {
                return this.callingLineIdNumberAccessField;
            }
            set {
                this.callingLineIdNumberAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callingLineIdNumberAccessSpecified {
            get {
                return this.callingLineIdNumberAccessFieldSpecified;
            }
            set {
                this.callingLineIdNumberAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminServiceAccess serviceAccess {
            get {
                return this.serviceAccessField;
            }
            set {
                this.serviceAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceAccessSpecified {
            get {
                return this.serviceAccessFieldSpecified;
            }
            set {
                this.serviceAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminServicePackAccess servicePackAccess {
            get {
                return this.servicePackAccessField;
            }
            set {
                this.servicePackAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicePackAccessSpecified {
            get {
                return this.servicePackAccessFieldSpecified;
            }
            set {
                this.servicePackAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminSessionAdmissionControlAccess sessionAdmissionControlAccess {
            get {
                return this.sessionAdmissionControlAccessField;
            }
            set {
                this.sessionAdmissionControlAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sessionAdmissionControlAccessSpecified {
            get {
                return this.sessionAdmissionControlAccessFieldSpecified;
            }
            set {
                this.sessionAdmissionControlAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminWebBrandingAccess webBrandingAccess {
            get {
                return this.webBrandingAccessField;
            }
            set {
                this.webBrandingAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool webBrandingAccessSpecified {
            get {
                return this.webBrandingAccessFieldSpecified;
            }
            set {
                this.webBrandingAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminOfficeZoneAccess officeZoneAccess {
            get {
                return this.officeZoneAccessField;
            }
            set {
                this.officeZoneAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool officeZoneAccessSpecified {
            get {
                return this.officeZoneAccessFieldSpecified;
            }
            set {
                this.officeZoneAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminCommunicationBarringAccess communicationBarringAccess {
            get {
                return this.communicationBarringAccessField;
            }
            set {
                this.communicationBarringAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool communicationBarringAccessSpecified {
            get {
                return this.communicationBarringAccessFieldSpecified;
            }
            set {
                this.communicationBarringAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public EnterpriseAdminNetworkPolicyAccess networkPolicyAccess {
            get {
                return this.networkPolicyAccessField;
            }
            set {
                this.networkPolicyAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkPolicyAccessSpecified {
            get {
                return this.networkPolicyAccessFieldSpecified;
            }
            set {
                this.networkPolicyAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public EnterpriseAdminNumberActivationAccess numberActivationAccess {
            get {
                return this.numberActivationAccessField;
            }
            set {
                this.numberActivationAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberActivationAccessSpecified {
            get {
                return this.numberActivationAccessFieldSpecified;
            }
            set {
                this.numberActivationAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminDialableCallerIDAccess dialableCallerIDAccess {
            get {
                return this.dialableCallerIDAccessField;
            }
            set {
                this.dialableCallerIDAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialableCallerIDAccessSpecified {
            get {
                return this.dialableCallerIDAccessFieldSpecified;
            }
            set {
                this.dialableCallerIDAccessFieldSpecified = value;
            }
        }
    }
}
