namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserPriorityAlertGetCriteriaResponse16 : OCIDataResponse {
        
        private TimeSchedule timeScheduleField;
        
        private HolidaySchedule holidayScheduleField;
        
        private bool blacklistedField;
        
        private PriorityAlertCriteriaFromDn fromDnCriteriaField;
        
        /// <remarks/>
        public TimeSchedule timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        
        /// <remarks/>
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        /// <remarks/>
        public bool blacklisted {
            get {
                return this.blacklistedField;
            }
            set {
                this.blacklistedField = value;
            }
        }
        
        /// <remarks/>
        public PriorityAlertCriteriaFromDn fromDnCriteria {
            get {
                return this.fromDnCriteriaField;
            }
            set {
                this.fromDnCriteriaField = value;
            }
        }
    }
}
