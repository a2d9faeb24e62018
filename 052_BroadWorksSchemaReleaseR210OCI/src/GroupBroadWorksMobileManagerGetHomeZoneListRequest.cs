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
    public class GroupBroadWorksMobileManagerGetHomeZoneListRequest : OCIRequest
    {
        private string serviceProviderIdField;
        private string groupIdField;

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
    }
}
