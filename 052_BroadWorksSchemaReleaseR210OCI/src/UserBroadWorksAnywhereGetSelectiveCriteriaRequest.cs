using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///This command gets the time schedule and From DN selective criteria for the service instance. 
    ///The response is either an UserBroadWorksAnywhereGetSelectiveCriteriaResponse19sp1 or an ErrorResponse.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserBroadWorksAnywhereGetSelectiveCriteriaRequest : OCIRequest {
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
        private string phoneNumberField;
        /// <summary>
        ///The phone number this service applies to.
        /// </summary>
        [XmlElementAttribute(DataType="token")]
        public string phoneNumber {
            get {
                return phoneNumberField;
            }
            set {
                phoneNumberField = value;
            }
        }
        private string criteriaNameField;
        /// <summary>
        ///The criteria that you are getting data for.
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
