namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserExecutiveGetFilteringSelectiveCriteriaResponse : OCIDataResponse {
        
        private TimeSchedule timeScheduleField;
        
        private HolidaySchedule holidayScheduleField;
        
        private bool filterField;
        
        private ExecutiveCallFilteringCriteriaFromDn fromDnCriteriaField;
        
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
        
        public bool filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        public ExecutiveCallFilteringCriteriaFromDn fromDnCriteria {
            get {
                return this.fromDnCriteriaField;
            }
            set {
                this.fromDnCriteriaField = value;
            }
        }
    }
}
