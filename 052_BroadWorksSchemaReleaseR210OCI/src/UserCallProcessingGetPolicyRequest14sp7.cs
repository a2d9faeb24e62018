using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Replaced by: UserCallProcessingGetPolicyRequest18sp1
    ///Get the policy settings for Call Processing for the user. 
    ///The response is either a UserCallProcessingGetPolicyResponse or an ErrorResponse.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserCallProcessingGetPolicyRequest14sp7 : OCIRequest {
        private string userIdField;
        /// <summary>
        ///The user's id to get data for. 
        /// </summary>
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
