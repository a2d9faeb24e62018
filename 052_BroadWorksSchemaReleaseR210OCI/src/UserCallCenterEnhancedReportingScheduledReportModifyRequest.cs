using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallCenterEnhancedReportingScheduledReportModifyRequest : OCIRequest {
        
        private string supervisorUserIdField;
        
        private string nameField;
        
        private string newNameField;
        
        private string descriptionField;
        
        private CallCenterReportSchedule scheduleField;
        
        private CallCenterReportSamplingPeriod samplingPeriodField;
        
        private bool samplingPeriodFieldSpecified;
        
        private DayOfWeek startDayOfWeekField;
        
        private bool startDayOfWeekFieldSpecified;
        
        private string reportTimeZoneField;
        
        private CallCenterReportDateFormat reportDateFormatField;
        
        private bool reportDateFormatFieldSpecified;
        
        private CallCenterReportTimeFormat reportTimeFormatField;
        
        private bool reportTimeFormatFieldSpecified;
        
        private CallCenterReportInterval reportIntervalField;
        
        private CallCenterReportFileFormat reportFormatField;
        
        private bool reportFormatFieldSpecified;
        
        private CallCenterScheduledReportAgentSelection agentField;
        
        private object itemField;
        
        private int callCompletionThresholdSecondsField;
        
        private bool callCompletionThresholdSecondsFieldSpecified;
        
        private int shortDurationThresholdSecondsField;
        
        private bool shortDurationThresholdSecondsFieldSpecified;
        
        private int[] serviceLevelThresholdSecondsField;
        
        private CallCenterScheduledReportServiceLevelInclusionsModify serviceLevelInclusionsField;
        
        private System.Nullable<int> serviceLevelObjectivePercentageField;
        
        private bool serviceLevelObjectivePercentageFieldSpecified;
        
        private int[] abandonedCallThresholdSecondsField;
        
        private string[] emailAddressField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string supervisorUserId {
            get {
                return this.supervisorUserIdField;
            }
            set {
                this.supervisorUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newName {
            get {
                return this.newNameField;
            }
            set {
                this.newNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterReportSchedule schedule {
            get {
                return this.scheduleField;
            }
            set {
                this.scheduleField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterReportSamplingPeriod samplingPeriod {
            get {
                return this.samplingPeriodField;
            }
            set {
                this.samplingPeriodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool samplingPeriodSpecified {
            get {
                return this.samplingPeriodFieldSpecified;
            }
            set {
                this.samplingPeriodFieldSpecified = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDayOfWeekSpecified {
            get {
                return this.startDayOfWeekFieldSpecified;
            }
            set {
                this.startDayOfWeekFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reportTimeZone {
            get {
                return this.reportTimeZoneField;
            }
            set {
                this.reportTimeZoneField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterReportDateFormat reportDateFormat {
            get {
                return this.reportDateFormatField;
            }
            set {
                this.reportDateFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportDateFormatSpecified {
            get {
                return this.reportDateFormatFieldSpecified;
            }
            set {
                this.reportDateFormatFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterReportTimeFormat reportTimeFormat {
            get {
                return this.reportTimeFormatField;
            }
            set {
                this.reportTimeFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportTimeFormatSpecified {
            get {
                return this.reportTimeFormatFieldSpecified;
            }
            set {
                this.reportTimeFormatFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterReportInterval reportInterval {
            get {
                return this.reportIntervalField;
            }
            set {
                this.reportIntervalField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterReportFileFormat reportFormat {
            get {
                return this.reportFormatField;
            }
            set {
                this.reportFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportFormatSpecified {
            get {
                return this.reportFormatFieldSpecified;
            }
            set {
                this.reportFormatFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CallCenterScheduledReportAgentSelection agent {
            get {
                return this.agentField;
            }
            set {
                this.agentField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public int callCompletionThresholdSeconds {
            get {
                return this.callCompletionThresholdSecondsField;
            }
            set {
                this.callCompletionThresholdSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCompletionThresholdSecondsSpecified {
            get {
                return this.callCompletionThresholdSecondsFieldSpecified;
            }
            set {
                this.callCompletionThresholdSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int shortDurationThresholdSeconds {
            get {
                return this.shortDurationThresholdSecondsField;
            }
            set {
                this.shortDurationThresholdSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shortDurationThresholdSecondsSpecified {
            get {
                return this.shortDurationThresholdSecondsFieldSpecified;
            }
            set {
                this.shortDurationThresholdSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("serviceLevelThresholdSeconds", IsNullable=false)]
        public int[] serviceLevelThresholdSeconds {
            get {
                return this.serviceLevelThresholdSecondsField;
            }
            set {
                this.serviceLevelThresholdSecondsField = value;
            }
        }
        
        /// <remarks/>
        public CallCenterScheduledReportServiceLevelInclusionsModify serviceLevelInclusions {
            get {
                return this.serviceLevelInclusionsField;
            }
            set {
                this.serviceLevelInclusionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> serviceLevelObjectivePercentage {
            get {
                return this.serviceLevelObjectivePercentageField;
            }
            set {
                this.serviceLevelObjectivePercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceLevelObjectivePercentageSpecified {
            get {
                return this.serviceLevelObjectivePercentageFieldSpecified;
            }
            set {
                this.serviceLevelObjectivePercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("abandonedCallThresholdSeconds", IsNullable=false)]
        public int[] abandonedCallThresholdSeconds {
            get {
                return this.abandonedCallThresholdSecondsField;
            }
            set {
                this.abandonedCallThresholdSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("emailAddress", DataType="token", IsNullable=false)]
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
