using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///This command returns the selection criteria details for the service instance. If the administrator or user submits a 
    ///User-Level Customized Ringback service instance and specifies the criteria name, then that criteria description is 
    ///returned. 
    ///The response is either a UserCustomRingbackUserGetCriteriaResponse21 or an ErrorResponse.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserCustomRingbackUserGetCriteriaRequest15sp2 : OCIRequest {
        private string userIdField;
        /// <summary>
        ///The userId of the user you are administering.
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
        private string criteriaNameField;
        /// <summary>
        ///The name of the selection criteria that the user or administrator wants returned.
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string criteriaName {
            get {
                return criteriaNameField;
            }
            set {
                criteriaNameField = value;
            }
        }
    }
}
