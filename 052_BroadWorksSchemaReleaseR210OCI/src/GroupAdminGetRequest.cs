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
    public class GroupAdminGetRequest : OCIRequest
    {
        private string userIdField;

        [XmlElement(DataType = "token")]
        public string userId
        {
            get { return userIdField; }
            set { userIdField = value; }
        }
    }
}
