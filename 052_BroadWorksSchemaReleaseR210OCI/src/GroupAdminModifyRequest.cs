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
    public class GroupAdminModifyRequest : OCIRequest
    {
        private string userIdField;
        private string firstNameField;
        private string lastNameField;
        private string passwordField;
        private string languageField;

        [XmlElement(DataType = "token")]
        public string userId
        {
            get { return userIdField; }
            set { userIdField = value; }
        }

        [XmlElement(DataType = "token", IsNullable = true)]
        public string firstName
        {
            get { return firstNameField; }
            set { firstNameField = value; }
        }

        [XmlElement(DataType = "token", IsNullable = true)]
        public string lastName
        {
            get { return lastNameField; }
            set { lastNameField = value; }
        }

        [XmlElement(DataType = "token", IsNullable = true)]
        public string password
        {
            get { return passwordField; }
            set { passwordField = value; }
        }

        [XmlElement(DataType = "token")]
        public string language
        {
            get { return languageField; }
            set { languageField = value; }
        }
    }
}
