using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Empty SuccessResponse(4) or ErrorResponse(4)
    ///This command adds selection criteria for the service. The criteria name must be unique in the criteria table.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserCallForwardingSelectiveAddCriteriaRequest : OCIRequest {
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
        [XmlElementAttribute(DataType="token")]
        public string criteriaName {
            get {
                return criteriaNameField;
            }
            set {
                criteriaNameField = value;
            }
        }
        private TimeSchedule timeScheduleField;
        public TimeSchedule timeSchedule {
            get {
                return timeScheduleField;
            }
            set {
                timeScheduleField = value;
            }
        }
        private CallForwardingSelectiveNumberSelection forwardToNumberSelectionField;
        public CallForwardingSelectiveNumberSelection forwardToNumberSelection {
            get {
                return forwardToNumberSelectionField;
            }
            set {
                forwardToNumberSelectionField = value;
            }
        }
        private string forwardToPhoneNumberField;
        [XmlElementAttribute(DataType="token")]
        public string forwardToPhoneNumber {
            get {
                return forwardToPhoneNumberField;
            }
            set {
                forwardToPhoneNumberField = value;
            }
        }
        private CriteriaFromDn fromDnCriteriaField;
        /// <summary>
        ///For the fromDnCriteria element, the user may choose the special case "<Anonymous>" which 
        ///matches calls where the originating user has marked their identity as private (i.e., " 
        ///Anonymous"). If the originating user is not matched by fromDnCriteria, fromDnCriteria 
        ///identity is unavailable, or more than one originator is returned for a particular identity, 
        ///then the criteria cannot be satisfied.
        /// </summary>
        public CriteriaFromDn fromDnCriteria {
            get {
                return fromDnCriteriaField;
            }
            set {
                fromDnCriteriaField = value;
            }
        }
    }
}
