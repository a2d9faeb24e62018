using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [SerializableAttribute()]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class UserCommunicationBarringAuthorizationCodeGetListResponse : OCIDataResponse
    {
        private CommunicationBarringAuthorizationCodeEntry[] codeField;

        [XmlElementAttribute("code")]
        public CommunicationBarringAuthorizationCodeEntry[] code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
}
