namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GroupAdminDeleteRequest : OCIRequest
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
