using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupCallCenterGetUnlicensedAgentListRequest : OCIRequest
    {
        private string serviceUserIdField;

        private CallCenterType callCenterTypeField;

        [XmlElement(DataType = "token")]
        public string serviceUserId
        {
            get { return serviceUserIdField; }
            set { serviceUserIdField = value; }
        }

        public CallCenterType callCenterType
        {
            get { return callCenterTypeField; }
            set { callCenterTypeField = value; }
        }
    }
}
