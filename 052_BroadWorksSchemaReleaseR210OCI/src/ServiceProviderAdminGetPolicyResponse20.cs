using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to ServiceProviderAdminGetPolicyRequest20.
    /// Contains the policies set for a Service Provider Administrator.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderAdminGetPolicyResponse20 : OCIDataResponse
    {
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

        private ServiceProviderAdminVerifyTranslationAndRoutingAccess verifyTranslationAndRoutingAccessField;

        /// <remarks/>
        public ServiceProviderAdminProfileAccess profileAccess
        {
            get
            {
                return this.profileAccessField;
            }
            set
            {
                this.profileAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminGroupAccess groupAccess
        {
            get
            {
                return this.groupAccessField;
            }
            set
            {
                this.groupAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminUserAccess userAccess
        {
            get
            {
                return this.userAccessField;
            }
            set
            {
                this.userAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminAdminAccess adminAccess
        {
            get
            {
                return this.adminAccessField;
            }
            set
            {
                this.adminAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminDepartmentAccess departmentAccess
        {
            get
            {
                return this.departmentAccessField;
            }
            set
            {
                this.departmentAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminAccessDeviceAccess accessDeviceAccess
        {
            get
            {
                return this.accessDeviceAccessField;
            }
            set
            {
                this.accessDeviceAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminPhoneNumberExtensionAccess phoneNumberExtensionAccess
        {
            get
            {
                return this.phoneNumberExtensionAccessField;
            }
            set
            {
                this.phoneNumberExtensionAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminCallingLineIdNumberAccess callingLineIdNumberAccess
        {
            get
            {
                return this.callingLineIdNumberAccessField;
            }
            set
            {
                this.callingLineIdNumberAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminServiceAccess serviceAccess
        {
            get
            {
                return this.serviceAccessField;
            }
            set
            {
                this.serviceAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminServicePackAccess servicePackAccess
        {
            get
            {
                return this.servicePackAccessField;
            }
            set
            {
                this.servicePackAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminSessionAdmissionControlAccess sessionAdmissionControlAccess
        {
            get
            {
                return this.sessionAdmissionControlAccessField;
            }
            set
            {
                this.sessionAdmissionControlAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminWebBrandingAccess webBrandingAccess
        {
            get
            {
                return this.webBrandingAccessField;
            }
            set
            {
                this.webBrandingAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminOfficeZoneAccess officeZoneAccess
        {
            get
            {
                return this.officeZoneAccessField;
            }
            set
            {
                this.officeZoneAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminCommunicationBarringAccess communicationBarringAccess
        {
            get
            {
                return this.communicationBarringAccessField;
            }
            set
            {
                this.communicationBarringAccessField = value;
            }
        }

        /// <remarks/>
        public EnterpriseAdminNetworkPolicyAccess networkPolicyAccess
        {
            get
            {
                return this.networkPolicyAccessField;
            }
            set
            {
                this.networkPolicyAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkPolicyAccessSpecified
        {
            get
            {
                return this.networkPolicyAccessFieldSpecified;
            }
            set
            {
                this.networkPolicyAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public EnterpriseAdminNumberActivationAccess numberActivationAccess
        {
            get
            {
                return this.numberActivationAccessField;
            }
            set
            {
                this.numberActivationAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberActivationAccessSpecified
        {
            get
            {
                return this.numberActivationAccessFieldSpecified;
            }
            set
            {
                this.numberActivationAccessFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminDialableCallerIDAccess dialableCallerIDAccess
        {
            get
            {
                return this.dialableCallerIDAccessField;
            }
            set
            {
                this.dialableCallerIDAccessField = value;
            }
        }

        /// <remarks/>
        public ServiceProviderAdminVerifyTranslationAndRoutingAccess verifyTranslationAndRoutingAccess
        {
            get
            {
                return this.verifyTranslationAndRoutingAccessField;
            }
            set
            {
                this.verifyTranslationAndRoutingAccessField = value;
            }
        }
    }
}
