using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupFindMeFollowMeAddAlertingGroupSelectiveCriteriaRequest : OCIRequest {
        private string serviceUserIdField;
        private string alertingGroupNameField;
        private string criteriaNameField;
        private TimeSchedule timeScheduleField;
        private HolidaySchedule holidayScheduleField;
        private bool blacklistedField;
        private CriteriaFromDn fromDnCriteriaField;
        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string alertingGroupName {
            get {
                return this.alertingGroupNameField;
            }
            set {
                this.alertingGroupNameField = value;
            }
        }
        [System.Xml.Serialization.XmlElement(DataType="token")]
        public string criteriaName {
            get {
                return this.criteriaNameField;
            }
            set {
                this.criteriaNameField = value;
            }
        }
        public TimeSchedule timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        public bool blacklisted {
            get {
                return this.blacklistedField;
            }
            set {
                this.blacklistedField = value;
            }
        }
        public CriteriaFromDn fromDnCriteria {
            get {
                return this.fromDnCriteriaField;
            }
            set {
                this.fromDnCriteriaField = value;
            }
        }
    }
}
