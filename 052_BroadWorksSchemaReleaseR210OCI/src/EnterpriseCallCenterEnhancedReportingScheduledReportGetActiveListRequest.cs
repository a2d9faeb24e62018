using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class EnterpriseCallCenterEnhancedReportingScheduledReportGetActiveListRequest : OCIRequest {

        private string serviceProviderIdField;

        private int responseSizeLimitField;

        private bool responseSizeLimitFieldSpecified;

        private SearchCriteriaCallCenterScheduledReportName[] searchCriteriaCallCenterScheduledReportNameField;

        private SearchCriteriaExactCallCenterScheduledReportCreatedBySupervisor searchCriteriaExactCallCenterScheduledReportCreatedBySupervisorField;

        private SearchCriteriaExactCallCenterReportTemplateKey searchCriteriaExactCallCenterReportTemplateKeyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }

        /// <remarks/>
        public int responseSizeLimit {
            get {
                return this.responseSizeLimitField;
            }
            set {
                this.responseSizeLimitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responseSizeLimitSpecified {
            get {
                return this.responseSizeLimitFieldSpecified;
            }
            set {
                this.responseSizeLimitFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaCallCenterScheduledReportName")]
        public SearchCriteriaCallCenterScheduledReportName[] searchCriteriaCallCenterScheduledReportName {
            get {
                return this.searchCriteriaCallCenterScheduledReportNameField;
            }
            set {
                this.searchCriteriaCallCenterScheduledReportNameField = value;
            }
        }

        /// <remarks/>
        public SearchCriteriaExactCallCenterScheduledReportCreatedBySupervisor searchCriteriaExactCallCenterScheduledReportCreatedBySupervisor {
            get {
                return this.searchCriteriaExactCallCenterScheduledReportCreatedBySupervisorField;
            }
            set {
                this.searchCriteriaExactCallCenterScheduledReportCreatedBySupervisorField = value;
            }
        }

        /// <remarks/>
        public SearchCriteriaExactCallCenterReportTemplateKey searchCriteriaExactCallCenterReportTemplateKey {
            get {
                return this.searchCriteriaExactCallCenterReportTemplateKeyField;
            }
            set {
                this.searchCriteriaExactCallCenterReportTemplateKeyField = value;
            }
        }
    }
}
