using System.Xml.Serialization;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace BroadWorksSchema.Release.R21_0.OCI {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallCenterEnhancedReportingScheduledReportGetResponse : OCIDataResponse {
        
        private string descriptionField;
        
        private CallCenterReportTemplateKey reportTemplateField;
        
        private CallCenterReportSchedule scheduleField;
        
        private CallCenterReportSamplingPeriod samplingPeriodField;
        
        private bool samplingPeriodFieldSpecified;
        
        private DayOfWeek startDayOfWeekField;
        
        private bool startDayOfWeekFieldSpecified;
        
        private string reportTimeZoneField;
        
        private CallCenterReportDateFormat reportDateFormatField;
        
        private CallCenterReportTimeFormat reportTimeFormatField;
        
        private CallCenterReportInterval reportIntervalField;
        
        private CallCenterReportFileFormat reportFormatField;
        
        private CallCenterScheduledReportAgentSelectionRead agentField;
        
        private object itemField;
        
        private int callCompletionThresholdSecondsField;

        private bool callCompletionThresholdSecondsFieldSpecified;
        
        private int shortDurationThresholdSecondsField;

        private bool shortDurationThresholdSecondsFieldSpecified;
        
        private int[] serviceLevelThresholdSecondsField;
        
        private CallCenterScheduledReportServiceLevelInclusions serviceLevelInclusionsField;
        
        private int serviceLevelObjectivePercentageField;

        private bool serviceLevelObjectivePercentageFieldSpecified;
        
        private int[] abandonedCallThresholdSecondsField;
        
        private string[] emailAddressField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public CallCenterReportTemplateKey reportTemplate {
            get {
                return this.reportTemplateField;
            }
            set {
                this.reportTemplateField = value;
            }
        }
        
        public CallCenterReportSchedule schedule {
            get {
                return this.scheduleField;
            }
            set {
                this.scheduleField = value;
            }
        }
        
        public CallCenterReportSamplingPeriod samplingPeriod {
            get {
                return this.samplingPeriodField;
            }
            set {
                this.samplingPeriodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool samplingPeriodSpecified {
            get {
                return this.samplingPeriodFieldSpecified;
            }
            set {
                this.samplingPeriodFieldSpecified = value;
            }
        }
        
        public DayOfWeek startDayOfWeek {
            get {
                return this.startDayOfWeekField;
            }
            set {
                this.startDayOfWeekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDayOfWeekSpecified {
            get {
                return this.startDayOfWeekFieldSpecified;
            }
            set {
                this.startDayOfWeekFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string reportTimeZone {
            get {
                return this.reportTimeZoneField;
            }
            set {
                this.reportTimeZoneField = value;
            }
        }
        
        public CallCenterReportDateFormat reportDateFormat {
            get {
                return this.reportDateFormatField;
            }
            set {
                this.reportDateFormatField = value;
            }
        }
        
        public CallCenterReportTimeFormat reportTimeFormat {
            get {
                return this.reportTimeFormatField;
            }
            set {
                this.reportTimeFormatField = value;
            }
        }
        
        public CallCenterReportInterval reportInterval {
            get {
                return this.reportIntervalField;
            }
            set {
                this.reportIntervalField = value;
            }
        }
        
        public CallCenterReportFileFormat reportFormat {
            get {
                return this.reportFormatField;
            }
            set {
                this.reportFormatField = value;
            }
        }
        
        public CallCenterScheduledReportAgentSelectionRead agent {
            get {
                return this.agentField;
            }
            set {
                this.agentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("callCenter", typeof(CallCenterScheduledReportCallCenterSelection))]
        [System.Xml.Serialization.XmlElementAttribute("dnis", typeof(CallCenterScheduledReportDNISSelection))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public int callCompletionThresholdSeconds {
            get {
                return this.callCompletionThresholdSecondsField;
            }
            set {
                this.callCompletionThresholdSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCompletionThresholdSecondsSpecified {
            get {
                return this.callCompletionThresholdSecondsFieldSpecified;
            }
            set {
                this.callCompletionThresholdSecondsFieldSpecified = value;
            }
        }
        
        public int shortDurationThresholdSeconds {
            get {
                return this.shortDurationThresholdSecondsField;
            }
            set {
                this.shortDurationThresholdSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shortDurationThresholdSecondsSpecified {
            get {
                return this.shortDurationThresholdSecondsFieldSpecified;
            }
            set {
                this.shortDurationThresholdSecondsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("serviceLevelThresholdSeconds")]
        public int[] serviceLevelThresholdSeconds {
            get {
                return this.serviceLevelThresholdSecondsField;
            }
            set {
                this.serviceLevelThresholdSecondsField = value;
            }
        }
        
        public CallCenterScheduledReportServiceLevelInclusions serviceLevelInclusions {
            get {
                return this.serviceLevelInclusionsField;
            }
            set {
                this.serviceLevelInclusionsField = value;
            }
        }
        
        public int serviceLevelObjectivePercentage {
            get {
                return this.serviceLevelObjectivePercentageField;
            }
            set {
                this.serviceLevelObjectivePercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceLevelObjectivePercentageSpecified {
            get {
                return this.serviceLevelObjectivePercentageFieldSpecified;
            }
            set {
                this.serviceLevelObjectivePercentageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("abandonedCallThresholdSeconds")]
        public int[] abandonedCallThresholdSeconds {
            get {
                return this.abandonedCallThresholdSecondsField;
            }
            set {
                this.abandonedCallThresholdSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("emailAddress", DataType = "token")]
        public string[] emailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
    }
}
