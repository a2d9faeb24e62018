namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseCallCenterEnhancedReportingScheduledReportGetResponse : OCIDataResponse {
        private string descriptionField;
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportTemplateKey reportTemplateField;
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportSchedule scheduleField;
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportSamplingPeriod samplingPeriodField;
        private bool samplingPeriodFieldSpecified;
        private BroadWorksSchema.Release.R21_0.OCI.DayOfWeek startDayOfWeekField;
        private bool startDayOfWeekFieldSpecified;
        private string reportTimeZoneField;
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportDateFormat reportDateFormatField;
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportTimeFormat reportTimeFormatField;
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInterval reportIntervalField;
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportFileFormat reportFormatField;
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterScheduledReportAgentSelectionAdminRead agentField;
        private object itemField;
        private int callCompletionThresholdSecondsField;
        private bool callCompletionThresholdSecondsFieldSpecified;
        private int shortDurationThresholdSecondsField;
        private bool shortDurationThresholdSecondsFieldSpecified;
        private int[] serviceLevelThresholdSecondsField;
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterScheduledReportServiceLevelInclusions serviceLevelInclusionsField;
        private int serviceLevelObjectivePercentageField;
        private bool serviceLevelObjectivePercentageFieldSpecified;
        private int[] abandonedCallThresholdSecondsField;
        private string[] emailAddressField;
        public EnterpriseCallCenterEnhancedReportingScheduledReportGetResponse() {
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportTemplateKey reportTemplate {
            get {
                return this.reportTemplateField;
            }
            set {
                this.reportTemplateField = value;
            }
        }

        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportSchedule schedule {
            get {
                return this.scheduleField;
            }
            set {
                this.scheduleField = value;
            }
        }

        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportSamplingPeriod samplingPeriod {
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
        public BroadWorksSchema.Release.R21_0.OCI.DayOfWeek startDayOfWeek {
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
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportDateFormat reportDateFormat {
            get {
                return this.reportDateFormatField;
            }
            set {
                this.reportDateFormatField = value;
            }
        }

        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportTimeFormat reportTimeFormat {
            get {
                return this.reportTimeFormatField;
            }
            set {
                this.reportTimeFormatField = value;
            }
        }

        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInterval reportInterval {
            get {
                return this.reportIntervalField;
            }
            set {
                this.reportIntervalField = value;
            }
        }

        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportFileFormat reportFormat {
            get {
                return this.reportFormatField;
            }
            set {
                this.reportFormatField = value;
            }
        }

        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterScheduledReportAgentSelectionAdminRead agent {
            get {
                return this.agentField;
            }
            set {
                this.agentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("callCenter", typeof(BroadWorksSchema.Release.R21_0.OCI.CallCenterScheduledReportCallCenterSelectionRead))]
        [System.Xml.Serialization.XmlElementAttribute("dnis", typeof(BroadWorksSchema.Release.R21_0.OCI.CallCenterScheduledReportDNISSelectionRead))]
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
        [System.Xml.Serialization.XmlElementAttribute("serviceLevelThresholdSeconds")]
        public int[] serviceLevelThresholdSeconds {
            get {
                return this.serviceLevelThresholdSecondsField;
            }
            set {
                this.serviceLevelThresholdSecondsField = value;
            }
        }

        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterScheduledReportServiceLevelInclusions serviceLevelInclusions {
            get {
                return this.serviceLevelInclusionsField;
            }
            set {
                this.serviceLevelInclusionsField = value;
            }
        }

        /// <remarks/>
        public int serviceLevelObjectivePercentage {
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
        [System.Xml.Serialization.XmlElementAttribute("abandonedCallThresholdSeconds")]
        public int[] abandonedCallThresholdSeconds {
            get {
                return this.abandonedCallThresholdSecondsField;
            }
            set {
                this.abandonedCallThresholdSecondsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("emailAddress", DataType="token")]
        public string[] emailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseCallCenterEnhancedReportingReportTemplateGetResponse : OCIDataResponse {
        
        private string descriptionField;
        
        private string dataTemplateField;
        
        private int filterNumberField;
        
        private bool filterNumberFieldSpecified;
        
        private string xsltTemplateDescriptionField;
        
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportTemplateAccessOption scopeField;
        
        private bool isEnabledField;
        
        private bool isRealtimeReportField;
        
        private bool isRealtimeReportFieldSpecified;
        
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInputParameterOption callCompletionThresholdParamField;
        
        private bool callCompletionThresholdParamFieldSpecified;
        
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInputParameterOption shortDurationThresholdParamField;
        
        private bool shortDurationThresholdParamFieldSpecified;
        
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInputParameterOption serviceLevelThresholdParamField;
        
        private bool serviceLevelThresholdParamFieldSpecified;
        
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInputParameterOption serviceLevelInclusionsParamField;
        
        private bool serviceLevelInclusionsParamFieldSpecified;
        
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInputParameterOption serviceLevelObjectiveThresholdParamField;
        
        private bool serviceLevelObjectiveThresholdParamFieldSpecified;
        
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInputParameterOption abandonedCallThresholdParamField;
        
        private bool abandonedCallThresholdParamFieldSpecified;
        
        private int serviceLevelThresholdParamNumberField;
        
        private bool serviceLevelThresholdParamNumberFieldSpecified;
        
        private int abandonedCallThresholdParamNumberField;
        
        private bool abandonedCallThresholdParamNumberFieldSpecified;
        
        private string[] filterValueField;
        public EnterpriseCallCenterEnhancedReportingReportTemplateGetResponse() {
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string dataTemplate {
            get {
                return this.dataTemplateField;
            }
            set {
                this.dataTemplateField = value;
            }
        }
    
        /// <remarks/>
        public int filterNumber {
            get {
                return this.filterNumberField;
            }
            set {
                this.filterNumberField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filterNumberSpecified {
            get {
                return this.filterNumberFieldSpecified;
            }
            set {
                this.filterNumberFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string xsltTemplateDescription {
            get {
                return this.xsltTemplateDescriptionField;
            }
            set {
                this.xsltTemplateDescriptionField = value;
            }
        }
    
        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportTemplateAccessOption scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
    
        /// <remarks/>
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }
    
        /// <remarks/>
        public bool isRealtimeReport {
            get {
                return this.isRealtimeReportField;
            }
            set {
                this.isRealtimeReportField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRealtimeReportSpecified {
            get {
                return this.isRealtimeReportFieldSpecified;
            }
            set {
                this.isRealtimeReportFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInputParameterOption callCompletionThresholdParam {
            get {
                return this.callCompletionThresholdParamField;
            }
            set {
                this.callCompletionThresholdParamField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCompletionThresholdParamSpecified {
            get {
                return this.callCompletionThresholdParamFieldSpecified;
            }
            set {
                this.callCompletionThresholdParamFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInputParameterOption shortDurationThresholdParam {
            get {
                return this.shortDurationThresholdParamField;
            }
            set {
                this.shortDurationThresholdParamField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shortDurationThresholdParamSpecified {
            get {
                return this.shortDurationThresholdParamFieldSpecified;
            }
            set {
                this.shortDurationThresholdParamFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInputParameterOption serviceLevelThresholdParam {
            get {
                return this.serviceLevelThresholdParamField;
            }
            set {
                this.serviceLevelThresholdParamField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceLevelThresholdParamSpecified {
            get {
                return this.serviceLevelThresholdParamFieldSpecified;
            }
            set {
                this.serviceLevelThresholdParamFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInputParameterOption serviceLevelInclusionsParam {
            get {
                return this.serviceLevelInclusionsParamField;
            }
            set {
                this.serviceLevelInclusionsParamField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceLevelInclusionsParamSpecified {
            get {
                return this.serviceLevelInclusionsParamFieldSpecified;
            }
            set {
                this.serviceLevelInclusionsParamFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInputParameterOption serviceLevelObjectiveThresholdParam {
            get {
                return this.serviceLevelObjectiveThresholdParamField;
            }
            set {
                this.serviceLevelObjectiveThresholdParamField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceLevelObjectiveThresholdParamSpecified {
            get {
                return this.serviceLevelObjectiveThresholdParamFieldSpecified;
            }
            set {
                this.serviceLevelObjectiveThresholdParamFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterReportInputParameterOption abandonedCallThresholdParam {
            get {
                return this.abandonedCallThresholdParamField;
            }
            set {
                this.abandonedCallThresholdParamField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool abandonedCallThresholdParamSpecified {
            get {
                return this.abandonedCallThresholdParamFieldSpecified;
            }
            set {
                this.abandonedCallThresholdParamFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        public int serviceLevelThresholdParamNumber {
            get {
                return this.serviceLevelThresholdParamNumberField;
            }
            set {
                this.serviceLevelThresholdParamNumberField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceLevelThresholdParamNumberSpecified {
            get {
                return this.serviceLevelThresholdParamNumberFieldSpecified;
            }
            set {
                this.serviceLevelThresholdParamNumberFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        public int abandonedCallThresholdParamNumber {
            get {
                return this.abandonedCallThresholdParamNumberField;
            }
            set {
                this.abandonedCallThresholdParamNumberField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool abandonedCallThresholdParamNumberSpecified {
            get {
                return this.abandonedCallThresholdParamNumberFieldSpecified;
            }
            set {
                this.abandonedCallThresholdParamNumberFieldSpecified = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("filterValue", DataType="token")]
        public string[] filterValue {
            get {
                return this.filterValueField;
            }
            set {
                this.filterValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseCallCenterEnhancedReportingBrandingGetResponse : OCIDataResponse {
        
        private BroadWorksSchema.Release.R21_0.OCI.CallCenterEnhancedReportingBrandingChoice brandingChoiceField;
        
        private string brandingFileDescriptionField;
        public EnterpriseCallCenterEnhancedReportingBrandingGetResponse() {
        }
        /// <remarks/>
        public BroadWorksSchema.Release.R21_0.OCI.CallCenterEnhancedReportingBrandingChoice brandingChoice {
            get {
                return this.brandingChoiceField;
            }
            set {
                this.brandingChoiceField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string brandingFileDescription {
            get {
                return this.brandingFileDescriptionField;
            }
            set {
                this.brandingFileDescriptionField = value;
            }
        }
    }
    
}
