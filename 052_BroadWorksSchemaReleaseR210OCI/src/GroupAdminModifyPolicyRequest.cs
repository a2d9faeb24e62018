using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GroupAdminModifyPolicyRequest : OCIRequest
    {
        private string userIdField;
        private GroupAdminProfileAccess profileAccessField;
        private bool profileAccessFieldSpecified;
        private GroupAdminUserAccess userAccessField;
        private bool userAccessFieldSpecified;
        private GroupAdminAdminAccess adminAccessField;
        private bool adminAccessFieldSpecified;
        private GroupAdminDepartmentAccess departmentAccessField;
        private bool departmentAccessFieldSpecified;
        private GroupAdminAccessDeviceAccess accessDeviceAccessField;
        private bool accessDeviceAccessFieldSpecified;
        private GroupAdminEnhancedServiceInstanceAccess enhancedServiceInstanceAccessField;
        private bool enhancedServiceInstanceAccessFieldSpecified;
        private GroupAdminFeatureAccessCodeAccess featureAccessCodeAccessField;
        private bool featureAccessCodeAccessFieldSpecified;
        private GroupAdminPhoneNumberExtensionAccess phoneNumberExtensionAccessField;
        private bool phoneNumberExtensionAccessFieldSpecified;
        private GroupAdminCallingLineIdNumberAccess callingLineIdNumberAccessField;
        private bool callingLineIdNumberAccessFieldSpecified;
        private GroupAdminServiceAccess serviceAccessField;
        private bool serviceAccessFieldSpecified;
        private GroupAdminTrunkGroupAccess trunkGroupAccessField;
        private bool trunkGroupAccessFieldSpecified;
        private GroupAdminSessionAdmissionControlAccess sessionAdmissionControlAccessField;
        private bool sessionAdmissionControlAccessFieldSpecified;
        private GroupAdminOfficeZoneAccess officeZoneAccessField;
        private bool officeZoneAccessFieldSpecified;
        private GroupAdminDialableCallerIDAccess dialableCallerIDAccessField;
        private bool dialableCallerIDAccessFieldSpecified;
        private GroupAdminNumberActivationAccess numberActivationAccessField;
        private bool numberActivationAccessFieldSpecified;

        [XmlElement(DataType = "token")]
        public string userId
        {
            get { return userIdField; }
            set { userIdField = value; }
        }

        public GroupAdminProfileAccess profileAccess
        {
            get { return profileAccessField; }
            set { profileAccessField = value; }
        }

        [XmlIgnore]
        public bool profileAccessSpecified
        {
            get { return profileAccessFieldSpecified; }
            set { profileAccessFieldSpecified = value; }
        }

        public GroupAdminUserAccess userAccess
        {
            get { return userAccessField; }
            set { userAccessField = value; }
        }

        [XmlIgnore]
        public bool userAccessSpecified
        {
            get { return userAccessFieldSpecified; }
            set { userAccessFieldSpecified = value; }
        }

        public GroupAdminAdminAccess adminAccess
        {
            get { return adminAccessField; }
            set { adminAccessField = value; }
        }

        [XmlIgnore]
        public bool adminAccessSpecified
        {
            get { return adminAccessFieldSpecified; }
            set { adminAccessFieldSpecified = value; }
        }

        public GroupAdminDepartmentAccess departmentAccess
        {
            get { return departmentAccessField; }
            set { departmentAccessField = value; }
        }

        [XmlIgnore]
        public bool departmentAccessSpecified
        {
            get { return departmentAccessFieldSpecified; }
            set { departmentAccessFieldSpecified = value; }
        }

        public GroupAdminAccessDeviceAccess accessDeviceAccess
        {
            get { return accessDeviceAccessField; }
            set { accessDeviceAccessField = value; }
        }

        [XmlIgnore]
        public bool accessDeviceAccessSpecified
        {
            get { return accessDeviceAccessFieldSpecified; }
            set { accessDeviceAccessFieldSpecified = value; }
        }

        public GroupAdminEnhancedServiceInstanceAccess enhancedServiceInstanceAccess
        {
            get { return enhancedServiceInstanceAccessField; }
            set { enhancedServiceInstanceAccessField = value; }
        }

        [XmlIgnore]
        public bool enhancedServiceInstanceAccessSpecified
        {
            get { return enhancedServiceInstanceAccessFieldSpecified; }
            set { enhancedServiceInstanceAccessFieldSpecified = value; }
        }

        public GroupAdminFeatureAccessCodeAccess featureAccessCodeAccess
        {
            get { return featureAccessCodeAccessField; }
            set { featureAccessCodeAccessField = value; }
        }

        [XmlIgnore]
        public bool featureAccessCodeAccessSpecified
        {
            get { return featureAccessCodeAccessFieldSpecified; }
            set { featureAccessCodeAccessFieldSpecified = value; }
        }

        public GroupAdminPhoneNumberExtensionAccess phoneNumberExtensionAccess
        {
            get { return phoneNumberExtensionAccessField; }
            set { phoneNumberExtensionAccessField = value; }
        }

        [XmlIgnore]
        public bool phoneNumberExtensionAccessSpecified
        {
            get { return phoneNumberExtensionAccessFieldSpecified; }
            set { phoneNumberExtensionAccessFieldSpecified = value; }
        }

        public GroupAdminCallingLineIdNumberAccess callingLineIdNumberAccess
        {
            get { return callingLineIdNumberAccessField; }
            set { callingLineIdNumberAccessField = value; }
        }

        [XmlIgnore]
        public bool callingLineIdNumberAccessSpecified
        {
            get { return callingLineIdNumberAccessFieldSpecified; }
            set { callingLineIdNumberAccessFieldSpecified = value; }
        }

        public GroupAdminServiceAccess serviceAccess
        {
            get { return serviceAccessField; }
            set { serviceAccessField = value; }
        }

        [XmlIgnore]
        public bool serviceAccessSpecified
        {
            get { return serviceAccessFieldSpecified; }
            set { serviceAccessFieldSpecified = value; }
        }

        public GroupAdminTrunkGroupAccess trunkGroupAccess
        {
            get { return trunkGroupAccessField; }
            set { trunkGroupAccessField = value; }
        }

        [XmlIgnore]
        public bool trunkGroupAccessSpecified
        {
            get { return trunkGroupAccessFieldSpecified; }
            set { trunkGroupAccessFieldSpecified = value; }
        }

        public GroupAdminSessionAdmissionControlAccess sessionAdmissionControlAccess
        {
            get { return sessionAdmissionControlAccessField; }
            set { sessionAdmissionControlAccessField = value; }
        }

        [XmlIgnore]
        public bool sessionAdmissionControlAccessSpecified
        {
            get { return sessionAdmissionControlAccessFieldSpecified; }
            set { sessionAdmissionControlAccessFieldSpecified = value; }
        }

        public GroupAdminOfficeZoneAccess officeZoneAccess
        {
            get { return officeZoneAccessField; }
            set { officeZoneAccessField = value; }
        }

        [XmlIgnore]
        public bool officeZoneAccessSpecified
        {
            get { return officeZoneAccessFieldSpecified; }
            set { officeZoneAccessFieldSpecified = value; }
        }

        public GroupAdminDialableCallerIDAccess dialableCallerIDAccess
        {
            get { return dialableCallerIDAccessField; }
            set { dialableCallerIDAccessField = value; }
        }

        [XmlIgnore]
        public bool dialableCallerIDAccessSpecified
        {
            get { return dialableCallerIDAccessFieldSpecified; }
            set { dialableCallerIDAccessFieldSpecified = value; }
        }

        public GroupAdminNumberActivationAccess numberActivationAccess
        {
            get { return numberActivationAccessField; }
            set { numberActivationAccessField = value; }
        }

        [XmlIgnore]
        public bool numberActivationAccessSpecified
        {
            get { return numberActivationAccessFieldSpecified; }
            set { numberActivationAccessFieldSpecified = value; }
        }
    }
}
