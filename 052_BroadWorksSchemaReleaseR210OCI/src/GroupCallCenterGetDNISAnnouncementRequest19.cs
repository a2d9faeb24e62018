using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupCallCenterGetDNISAnnouncementRequest19 : OCIRequest
    {
        private DNISKey dnisKeyField;

        public DNISKey dnisKey
        {
            get { return dnisKeyField; }
            set { dnisKeyField = value; }
        }
    }
}
