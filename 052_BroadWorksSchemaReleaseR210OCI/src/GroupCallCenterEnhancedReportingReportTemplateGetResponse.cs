namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <summary>
    /// Response to GroupCallCenterEnhancedReportingReportTemplateGetRequest.
    /// Contains the Call Center Enhanced Reporting report template configuration data.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterEnhancedReportingReportTemplateGetResponse : OCIDataResponse {

        private string descriptionField;

        private string dataTemplateField;

        private int filterNumberField;

        private bool filterNumberFieldSpecified;

        private string xsltTemplateDescriptionField;

        private CallCenterReportTemplateAccessOption scopeField;

        private bool isEnabledField;

        private bool isRealtimeReportField;

        private bool isRealtimeReportFieldSpecified;

        private CallCenterReportInputParameterOption callCompletionThresholdParamField;

        private bool callCompletionThresholdParamFieldSpecified;

        private CallCenterReportInputParameterOption shortDurationThresholdParamField;

        private bool shortDurationThresholdParamFieldSpecified;

        private CallCenterReportInputParameterOption serviceLevelThresholdParamField;

        private bool serviceLevelThresholdParamFieldSpecified;

        private CallCenterReportInputParameterOption serviceLevelInclusionsParamField;

        private bool serviceLevelInclusionsParamFieldSpecified;

        private CallCenterReportInputParameterOption serviceLevelObjectiveThresholdParamField;

        private bool serviceLevelObjectiveThresholdParamFieldSpecified;

        private CallCenterReportInputParameterOption abandonedCallThresholdParamField;

        private bool abandonedCallThresholdParamFieldSpecified;

        private int serviceLevelThresholdParamNumberField;

        private bool serviceLevelThresholdParamNumberFieldSpecified;

        private int abandonedCallThresholdParamNumberField;

        private bool abandonedCallThresholdParamNumberFieldSpecified;

        private string[] filterValueField;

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
        public CallCenterReportTemplateAccessOption scope {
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
        public CallCenterReportInputParameterOption callCompletionThresholdParam {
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
        public CallCenterReportInputParameterOption shortDurationThresholdParam {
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
        public CallCenterReportInputParameterOption serviceLevelThresholdParam {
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
        public CallCenterReportInputParameterOption serviceLevelInclusionsParam {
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
        public CallCenterReportInputParameterOption serviceLevelObjectiveThresholdParam {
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
        public CallCenterReportInputParameterOption abandonedCallThresholdParam {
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
}
