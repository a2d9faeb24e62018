namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallCenterEnhancedReportingScheduledReportGetActiveListRequest : OCIRequest {
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private SearchCriteriaCallCenterScheduledReportName[] searchCriteriaCallCenterScheduledReportNameField;
        
        private SearchCriteriaGroupId[] searchCriteriaGroupIdField;
        
        private SearchCriteriaExactCallCenterScheduledReportServiceProvider searchCriteriaExactCallCenterScheduledReportServiceProviderField;
        
        private SearchCriteriaExactCallCenterScheduledReportCreatedBySupervisor searchCriteriaExactCallCenterScheduledReportCreatedBySupervisorField;
        
        private SearchCriteriaCallCenterReportTemplateName[] searchCriteriaCallCenterReportTemplateNameField;
        
        public int responseSizeLimit {
            get {
                return this.responseSizeLimitField;
            }
            set {
                this.responseSizeLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responseSizeLimitSpecified {
            get {
                return this.responseSizeLimitFieldSpecified;
            }
            set {
                this.responseSizeLimitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaCallCenterScheduledReportName")]
        public SearchCriteriaCallCenterScheduledReportName[] searchCriteriaCallCenterScheduledReportName {
            get {
                return this.searchCriteriaCallCenterScheduledReportNameField;
            }
            set {
                this.searchCriteriaCallCenterScheduledReportNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupId")]
        public SearchCriteriaGroupId[] searchCriteriaGroupId {
            get {
                return this.searchCriteriaGroupIdField;
            }
            set {
                this.searchCriteriaGroupIdField = value;
            }
        }
        
        public SearchCriteriaExactCallCenterScheduledReportServiceProvider searchCriteriaExactCallCenterScheduledReportServiceProvider {
            get {
                return this.searchCriteriaExactCallCenterScheduledReportServiceProviderField;
            }
            set {
                this.searchCriteriaExactCallCenterScheduledReportServiceProviderField = value;
            }
        }
        
        public SearchCriteriaExactCallCenterScheduledReportCreatedBySupervisor searchCriteriaExactCallCenterScheduledReportCreatedBySupervisor {
            get {
                return this.searchCriteriaExactCallCenterScheduledReportCreatedBySupervisorField;
            }
            set {
                this.searchCriteriaExactCallCenterScheduledReportCreatedBySupervisorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaCallCenterReportTemplateName")]
        public SearchCriteriaCallCenterReportTemplateName[] searchCriteriaCallCenterReportTemplateName {
            get {
                return this.searchCriteriaCallCenterReportTemplateNameField;
            }
            set {
                this.searchCriteriaCallCenterReportTemplateNameField = value;
            }
        }
    }
}
