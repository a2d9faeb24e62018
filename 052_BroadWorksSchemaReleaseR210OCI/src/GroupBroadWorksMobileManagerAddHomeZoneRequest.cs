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
    public class GroupBroadWorksMobileManagerAddHomeZoneRequest : OCIRequest
    {
        private string serviceProviderIdField;
        private string groupIdField;
        private string homeZoneDomainNameField;
        private string mobileCountryCodeField;
        private string mobileNetworkCodeField;
        private string locationAreaCodeField;
        private string cellIdentityField;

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
        public string homeZoneDomainName
        {
            get { return homeZoneDomainNameField; }
            set { homeZoneDomainNameField = value; }
        }

        [XmlElement(DataType = "token")]
        public string mobileCountryCode
        {
            get { return mobileCountryCodeField; }
            set { mobileCountryCodeField = value; }
        }

        [XmlElement(DataType = "token")]
        public string mobileNetworkCode
        {
            get { return mobileNetworkCodeField; }
            set { mobileNetworkCodeField = value; }
        }

        [XmlElement(DataType = "token")]
        public string locationAreaCode
        {
            get { return locationAreaCodeField; }
            set { locationAreaCodeField = value; }
        }

        [XmlElement(DataType = "token")]
        public string cellIdentity
        {
            get { return cellIdentityField; }
            set { cellIdentityField = value; }
        }
    }
}
