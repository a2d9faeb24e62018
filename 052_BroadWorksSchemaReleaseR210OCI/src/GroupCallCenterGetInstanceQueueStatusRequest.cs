using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupCallCenterGetInstanceQueueStatusRequest : OCIRequest
    {
        private string serviceUserIdField;

        [XmlElement(DataType = "token")]
        public string serviceUserId
        {
            get { return serviceUserIdField; }
            set { serviceUserIdField = value; }
        }
    }
}
