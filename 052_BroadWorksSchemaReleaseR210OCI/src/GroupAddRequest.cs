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
    public class GroupAddRequest : OCIRequest
    {
        private string serviceProviderIdField;
        private string groupIdField;
        private string defaultDomainField;
        private int userLimitField;
        private string groupNameField;
        private string callingLineIdNameField;
        private string timeZoneField;
        private string locationDialingCodeField;
        private Contact contactField;
        private StreetAddress addressField;

        [XmlElement(DataType = "token")]
        public string serviceProviderId
        {
            get { return serviceProviderIdField; }
            set { serviceProviderIdField = value; }
        }

        [XmlElement(DataType = "token")]
        public string groupId
        {
            get { return groupIdField; }
            set { groupIdField = value; }
        }

        [XmlElement(DataType = "token")]
        public string defaultDomain
        {
            get { return defaultDomainField; }
            set { defaultDomainField = value; }
        }

        public int userLimit
        {
            get { return userLimitField; }
            set { userLimitField = value; }
        }

        [XmlElement(DataType = "token")]
        public string groupName
        {
            get { return groupNameField; }
            set { groupNameField = value; }
        }

        [XmlElement(DataType = "token")]
        public string callingLineIdName
        {
            get { return callingLineIdNameField; }
            set { callingLineIdNameField = value; }
        }

        [XmlElement(DataType = "token")]
        public string timeZone
        {
            get { return timeZoneField; }
            set { timeZoneField = value; }
        }

        [XmlElement(DataType = "token")]
        public string locationDialingCode
        {
            get { return locationDialingCodeField; }
            set { locationDialingCodeField = value; }
        }

        public Contact contact
        {
            get { return contactField; }
            set { contactField = value; }
        }

        public StreetAddress address
        {
            get { return addressField; }
            set { addressField = value; }
        }
    }
}
