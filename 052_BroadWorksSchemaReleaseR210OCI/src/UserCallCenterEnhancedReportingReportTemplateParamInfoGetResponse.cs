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
    public class UserCallCenterEnhancedReportingReportTemplateParamInfoGetResponse : OCIDataResponse {
        
        private bool isRealtimeReportField;
        
        private bool requireAgentParamField;
        
        private bool requireCallCenterParamField;
        
        private bool requireCallCenterDnisParamField;
        
        private bool requireSamplingPeriodParamField;
        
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
        
        public bool isRealtimeReport {
            get {
                return this.isRealtimeReportField;
            }
            set {
                this.isRealtimeReportField = value;
            }
        }
        
        public bool requireAgentParam {
            get {
                return this.requireAgentParamField;
            }
            set {
                this.requireAgentParamField = value;
            }
        }
        
        public bool requireCallCenterParam {
            get {
                return this.requireCallCenterParamField;
            }
            set {
                this.requireCallCenterParamField = value;
            }
        }
        
        public bool requireCallCenterDnisParam {
            get {
                return this.requireCallCenterDnisParamField;
            }
            set {
                this.requireCallCenterDnisParamField = value;
            }
        }
        
        public bool requireSamplingPeriodParam {
            get {
                return this.requireSamplingPeriodParamField;
            }
            set {
                this.requireSamplingPeriodParamField = value;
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
    }
}
