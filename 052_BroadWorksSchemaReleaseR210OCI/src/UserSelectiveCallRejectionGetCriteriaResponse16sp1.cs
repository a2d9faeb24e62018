namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSelectiveCallRejectionGetCriteriaResponse16sp1 : OCIDataResponse {
        
        private TimeSchedule timeScheduleField;
        
        private SelectiveCallRejectionCriteriaCallType fromDnCriteriaField;
        
        private bool blacklistedField;
        
        private HolidaySchedule holidayScheduleField;
        
        private bool privateField;
        
        public TimeSchedule timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        
        public SelectiveCallRejectionCriteriaCallType fromDnCriteria {
            get {
                return this.fromDnCriteriaField;
            }
            set {
                this.fromDnCriteriaField = value;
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
        
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        public bool @private {
            get {
                return this.privateField;
            }
            set {
                this.privateField = value;
            }
        }
    }
}
