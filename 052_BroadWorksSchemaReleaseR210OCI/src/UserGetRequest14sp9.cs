using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI {
    [Serializable]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserGetRequest14sp9 : OCIRequest {
        private string userIdField;
        [XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return userIdField;
            }
            set {
                userIdField = value;
            }
        }
    }
}
