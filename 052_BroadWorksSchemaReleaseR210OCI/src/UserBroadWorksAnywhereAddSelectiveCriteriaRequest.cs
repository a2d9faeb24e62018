using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Add the selective criteria for the phone number. 
    /// </summary>
    [Serializable]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserBroadWorksAnywhereAddSelectiveCriteriaRequest : OCIRequest {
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
        ///The phone number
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
        ///The criteria name this selective criteria applies to.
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
        private TimeSchedule timeScheduleField;
        public TimeSchedule timeSchedule {
            get {
                return timeScheduleField;
            }
            set {
                timeScheduleField = value;
            }
        }
        private CriteriaFromDn fromDnCriteriaField;
        /// <summary>
        ///For the fromDnCriteria element, the user may choose the special case "<Anonymous>" which 
        ///matches calls where the originating user has marked their identity as private (i.e., " 
        ///Anon"). If the originating user is not matched by fromDnCriteria, fromDnCriteria identity 
        ///is unavailable, or more than one originator is returned for a particular identity, then 
        ///the criteria cannot be satisfied.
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
