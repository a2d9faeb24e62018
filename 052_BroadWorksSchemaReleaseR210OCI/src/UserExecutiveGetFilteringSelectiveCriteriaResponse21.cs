namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserExecutiveGetFilteringSelectiveCriteriaResponse21 : OCIDataResponse {
        private TimeSchedule timeScheduleField;
        
        private HolidaySchedule holidayScheduleField;
        
        private bool filterField;
        
        private ExecutiveCallFilteringCriteriaFromDn fromDnCriteriaField;
        
        private CallToNumber[] callToNumberField;
        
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
        public bool filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        /// <remarks/>
        public ExecutiveCallFilteringCriteriaFromDn fromDnCriteria {
            get {
                return this.fromDnCriteriaField;
            }
            set {
                this.fromDnCriteriaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("callToNumber")]
        public CallToNumber[] callToNumber {
            get {
                return this.callToNumberField;
            }
            set {
                this.callToNumberField = value;
            }
        }
    }
}
