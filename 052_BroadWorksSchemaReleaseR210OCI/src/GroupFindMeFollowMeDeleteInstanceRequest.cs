using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupFindMeFollowMeDeleteInstanceRequest : OCIRequest {
        private string serviceUserIdField;
        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
    }
}
