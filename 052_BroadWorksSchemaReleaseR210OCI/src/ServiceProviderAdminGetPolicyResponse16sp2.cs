using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderAdminGetPolicyResponse16sp2 : OCIDataResponse
    {
        private ServiceProviderAdminProfileAccess profileAccessField;
        
        
        private ServiceProviderAdminGroupAccess groupAccessField;
        
        
        private ServiceProviderAdminUserAccess userAccessField;
        
        
        private ServiceProviderAdminAdminAccess adminAccessField;
        
        
        private ServiceProviderAdminDepartmentAccess departmentAccessField;
        
        
        private ServiceProviderAdminAccessDeviceAccess accessDeviceAccessField;
        
        
        private ServiceProviderAdminPhoneNumberExtensionAccess phoneNumberExtensionAccessField;
        
        
        private ServiceProviderAdminServiceAccess serviceAccessField;
        
        
        private ServiceProviderAdminServicePackAccess servicePackAccessField;
        
        
        private ServiceProviderAdminSessionAdmissionControlAccess sessionAdmissionControlAccessField;
        
        
        private ServiceProviderAdminWebBrandingAccess webBrandingAccessField;
        
        
        private EnterpriseAdminNetworkPolicyAccess networkPolicyAccessField;
        
        
        private bool networkPolicyAccessFieldSpecified;
        
        
        private ServiceProviderAdminDialableCallerIDAccess dialableCallerIDAccessField;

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
    }
}
