using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///This command returns the selection criteria details for the service instance. If the administrator or user submits a   
    ///Call Forwarding Selective service instance and specifies the criteria name, then that criteria description is returned.  
    ///If the user or administrator does not specify a criteria name, then all the criteria descriptions are returned.  In the 
    ///case of a user using this command, they can specify either their own criteria name, or they can specify another 
    ///user's criteria name.  If the criteria name does not exist in the list of the user's services, then an error results.  
    ///Otherwise the criteria description is returned if the criteria exists.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserCallForwardingSelectiveGetCriteriaRequest : OCIRequest {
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
        private string criteriaNameField;
        /// <summary>
        ///The name of the criteria to return the details for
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
