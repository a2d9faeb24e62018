namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallCenterEnhancedReportingScheduledTaskParametersModifyRequest : OCIRequest {
        
        private int scheduledReportSearchIntervalMinutesField;
        
        private bool scheduledReportSearchIntervalMinutesFieldSpecified;
        
        private int maximumScheduledReportsPerIntervalField;
        
        private bool maximumScheduledReportsPerIntervalFieldSpecified;
        
        private int deleteScheduledReportDaysAfterCompletionField;
        
        private bool deleteScheduledReportDaysAfterCompletionFieldSpecified;
        
        public int scheduledReportSearchIntervalMinutes {
            get {
                return this.scheduledReportSearchIntervalMinutesField;
            }
            set {
                this.scheduledReportSearchIntervalMinutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scheduledReportSearchIntervalMinutesSpecified {
            get {
                return this.scheduledReportSearchIntervalMinutesFieldSpecified;
            }
            set {
                this.scheduledReportSearchIntervalMinutesFieldSpecified = value;
            }
        }
        
        public int maximumScheduledReportsPerInterval {
            get {
                return this.maximumScheduledReportsPerIntervalField;
            }
            set {
                this.maximumScheduledReportsPerIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maximumScheduledReportsPerIntervalSpecified {
            get {
                return this.maximumScheduledReportsPerIntervalFieldSpecified;
            }
            set {
                this.maximumScheduledReportsPerIntervalFieldSpecified = value;
            }
        }
        
        public int deleteScheduledReportDaysAfterCompletion {
            get {
                return this.deleteScheduledReportDaysAfterCompletionField;
            }
            set {
                this.deleteScheduledReportDaysAfterCompletionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deleteScheduledReportDaysAfterCompletionSpecified {
            get {
                return this.deleteScheduledReportDaysAfterCompletionFieldSpecified;
            }
            set {
                this.deleteScheduledReportDaysAfterCompletionFieldSpecified = value;
            }
        }
    }
}
