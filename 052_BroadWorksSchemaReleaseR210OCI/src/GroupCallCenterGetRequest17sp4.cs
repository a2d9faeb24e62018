using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupCallCenterGetRequest17sp4 : OCIRequest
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
