using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace BroadWorksSchema.Release.R21_0.OCI {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupFindMeFollowMeGetAlertingGroupRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private string alertingGroupNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string alertingGroupName {
            get {
                return this.alertingGroupNameField;
            }
            set {
                this.alertingGroupNameField = value;
            }
        }
    }
}
