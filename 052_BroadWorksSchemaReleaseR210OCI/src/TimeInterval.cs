namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TimeInterval {
        
        private DayOfWeek startDayOfWeekField;
        
        private int startHourField;
        
        private int startMinuteField;
        
        private DayOfWeek endDayOfWeekField;
        
        private int endHourField;
        
        private int endMinuteField;
        
        /// <remarks/>
        public DayOfWeek startDayOfWeek {
            get {
                return this.startDayOfWeekField;
            }
            set {
                this.startDayOfWeekField = value;
            }
        }
        
        /// <remarks/>
        public int startHour {
            get {
                return this.startHourField;
            }
            set {
                this.startHourField = value;
            }
        }
        
        /// <remarks/>
        public int startMinute {
            get {
                return this.startMinuteField;
            }
            set {
                this.startMinuteField = value;
            }
        }
        
        /// <remarks/>
        public DayOfWeek endDayOfWeek {
            get {
                return this.endDayOfWeekField;
            }
            set {
                this.endDayOfWeekField = value;
            }
        }
        
        /// <remarks/>
        public int endHour {
            get {
                return this.endHourField;
            }
            set {
                this.endHourField = value;
            }
        }
        
        /// <remarks/>
        public int endMinute {
            get {
                return this.endMinuteField;
            }
            set {
                this.endMinuteField = value;
            }
        }
    }
}
