namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallCenterEnhancedReportingReportTemplateAddRequest : OCIRequest {
        
        private string nameField;
        
        private string descriptionField;
        
        private string dataTemplateField;
        
        private int filterNumberField;
        
        private bool filterNumberFieldSpecified;
        
        private LabeledFileResource xsltTemplateField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string dataTemplate {
            get {
                return this.dataTemplateField;
            }
            set {
                this.dataTemplateField = value;
            }
        }
        
        public int filterNumber {
            get {
                return this.filterNumberField;
            }
            set {
                this.filterNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filterNumberSpecified {
            get {
                return this.filterNumberFieldSpecified;
            }
            set {
                this.filterNumberFieldSpecified = value;
            }
        }
        
        public LabeledFileResource xsltTemplate {
            get {
                return this.xsltTemplateField;
            }
            set {
                this.xsltTemplateField = value;
            }
        }
        
        public CallCenterReportTemplateAccessOption scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }
        
        public bool isRealtimeReport {
            get {
                return this.isRealtimeReportField;
            }
            set {
                this.isRealtimeReportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRealtimeReportSpecified {
            get {
                return this.isRealtimeReportFieldSpecified;
            }
            set {
                this.isRealtimeReportFieldSpecified = value;
            }
        }
        
        public CallCenterReportInputParameterOption callCompletionThresholdParam {
            get {
                return this.callCompletionThresholdParamField;
            }
            set {
                this.callCompletionThresholdParamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCompletionThresholdParamSpecified {
            get {
                return this.callCompletionThresholdParamFieldSpecified;
            }
            set {
                this.callCompletionThresholdParamFieldSpecified = value;
            }
        }
        
        public CallCenterReportInputParameterOption shortDurationThresholdParam {
            get {
                return this.shortDurationThresholdParamField;
            }
            set {
                this.shortDurationThresholdParamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shortDurationThresholdParamSpecified {
            get {
                return this.shortDurationThresholdParamFieldSpecified;
            }
            set {
                this.shortDurationThresholdParamFieldSpecified = value;
            }
        }
        
        public CallCenterReportInputParameterOption serviceLevelThresholdParam {
            get {
                return this.serviceLevelThresholdParamField;
            }
            set {
                this.serviceLevelThresholdParamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceLevelThresholdParamSpecified {
            get {
                return this.serviceLevelThresholdParamFieldSpecified;
            }
            set {
                this.serviceLevelThresholdParamFieldSpecified = value;
            }
        }
        
        public CallCenterReportInputParameterOption serviceLevelInclusionsParam {
            get {
                return this.serviceLevelInclusionsParamField;
            }
            set {
                this.serviceLevelInclusionsParamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceLevelInclusionsParamSpecified {
            get {
                return this.serviceLevelInclusionsParamFieldSpecified;
            }
            set {
                this.serviceLevelInclusionsParamFieldSpecified = value;
            }
        }
        
        public CallCenterReportInputParameterOption serviceLevelObjectiveThresholdParam {
            get {
                return this.serviceLevelObjectiveThresholdParamField;
            }
            set {
                this.serviceLevelObjectiveThresholdParamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceLevelObjectiveThresholdParamSpecified {
            get {
                return this.serviceLevelObjectiveThresholdParamFieldSpecified;
            }
            set {
                this.serviceLevelObjectiveThresholdParamFieldSpecified = value;
            }
        }
        
        public CallCenterReportInputParameterOption abandonedCallThresholdParam {
            get {
                return this.abandonedCallThresholdParamField;
            }
            set {
                this.abandonedCallThresholdParamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool abandonedCallThresholdParamSpecified {
            get {
                return this.abandonedCallThresholdParamFieldSpecified;
            }
            set {
                this.abandonedCallThresholdParamFieldSpecified = value;
            }
        }
        
        public int serviceLevelThresholdParamNumber {
            get {
                return this.serviceLevelThresholdParamNumberField;
            }
            set {
                this.serviceLevelThresholdParamNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serviceLevelThresholdParamNumberSpecified {
            get {
                return this.serviceLevelThresholdParamNumberFieldSpecified;
            }
            set {
                this.serviceLevelThresholdParamNumberFieldSpecified = value;
            }
        }
        
        public int abandonedCallThresholdParamNumber {
            get {
                return this.abandonedCallThresholdParamNumberField;
            }
            set {
                this.abandonedCallThresholdParamNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool abandonedCallThresholdParamNumberSpecified {
            get {
                return this.abandonedCallThresholdParamNumberFieldSpecified;
            }
            set {
                this.abandonedCallThresholdParamNumberFieldSpecified = value;
            }
        }
        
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
