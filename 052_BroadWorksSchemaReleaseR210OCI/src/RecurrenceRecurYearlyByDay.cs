namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class RecurrenceRecurYearlyByDay {
        
        private int recurIntervalField;
        
        private bool recurIntervalFieldSpecified;
        
        private int dayOfMonthField;
        
        private Month monthField;
        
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
        public int dayOfMonth {
            get {
                return this.dayOfMonthField;
            }
            set {
                this.dayOfMonthField = value;
            }
        }
        
        /// <remarks/>
        public Month month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
    }
}
