using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///This command returns the Call Center data for a user that corresponds to the userId.
    ///The response is either a UserCallCenterGetResponse17sp4 or an ErrorResponse.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserCallCenterGetRequest : OCIRequest {
        private string userIdField;
        /// <summary>
        ///The userId of the user whose data you are getting.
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
