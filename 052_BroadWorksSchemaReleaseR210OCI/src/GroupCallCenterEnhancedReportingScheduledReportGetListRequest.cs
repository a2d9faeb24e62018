using System.Xml.Serialization;
using System.Diagnostics;
using System.Xml.Schema;
using System.ComponentModel;
using System;
namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterEnhancedReportingScheduledReportGetListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private SearchCriteriaCallCenterScheduledReportName[] searchCriteriaCallCenterScheduledReportNameField;
        
        private SearchCriteriaExactCallCenterScheduledReportCreatedBySupervisor searchCriteriaExactCallCenterScheduledReportCreatedBySupervisorField;
        
        private SearchCriteriaExactCallCenterReportTemplateKey searchCriteriaExactCallCenterReportTemplateKeyField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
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
        
        public SearchCriteriaExactCallCenterScheduledReportCreatedBySupervisor searchCriteriaExactCallCenterScheduledReportCreatedBySupervisor {
            get {
                return this.searchCriteriaExactCallCenterScheduledReportCreatedBySupervisorField;
            }
            set {
                this.searchCriteriaExactCallCenterScheduledReportCreatedBySupervisorField = value;
            }
        }
        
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
