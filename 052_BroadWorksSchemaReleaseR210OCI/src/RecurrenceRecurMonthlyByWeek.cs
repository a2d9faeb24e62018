namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class RecurrenceRecurMonthlyByWeek {
        
        private int recurIntervalField;
        
        private bool recurIntervalFieldSpecified;
        
        private DayOfWeekInMonth dayOfWeekInMonthField;
        
        private DayOfWeek dayOfWeekField;
        
        /// <remarks/>
        public int recurInterval {
            get {
                return this.recurIntervalField;
            }
            set {
                this.recurIntervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recurIntervalSpecified {
            get {
                return this.recurIntervalFieldSpecified;
            }
            set {
                this.recurIntervalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DayOfWeekInMonth dayOfWeekInMonth {
            get {
                return this.dayOfWeekInMonthField;
            }
            set {
                this.dayOfWeekInMonthField = value;
            }
        }
        
        /// <remarks/>
        public DayOfWeek dayOfWeek {
            get {
                return this.dayOfWeekField;
            }
            set {
                this.dayOfWeekField = value;
            }
        }
    }
}
