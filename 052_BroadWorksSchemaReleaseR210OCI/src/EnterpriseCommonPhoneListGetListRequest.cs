namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseCommonPhoneListGetListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private bool searchCriteriaModeOrField;
        
        private bool searchCriteriaModeOrFieldSpecified;
        
        private SearchCriteriaEnterpriseCommonPhoneListName[] searchCriteriaEnterpriseCommonPhoneListNameField;
        
        private SearchCriteriaEnterpriseCommonPhoneListNumber[] searchCriteriaEnterpriseCommonPhoneListNumberField;

        public EnterpriseCommonPhoneListGetListRequest() {
            this.searchCriteriaModeOrField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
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
        
        public bool searchCriteriaModeOr {
            get {
                return this.searchCriteriaModeOrField;
            }
            set {
                this.searchCriteriaModeOrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool searchCriteriaModeOrSpecified {
            get {
                return this.searchCriteriaModeOrFieldSpecified;
            }
            set {
                this.searchCriteriaModeOrFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaEnterpriseCommonPhoneListName")]
        public SearchCriteriaEnterpriseCommonPhoneListName[] searchCriteriaEnterpriseCommonPhoneListName {
            get {
                return this.searchCriteriaEnterpriseCommonPhoneListNameField;
            }
            set {
                this.searchCriteriaEnterpriseCommonPhoneListNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaEnterpriseCommonPhoneListNumber")]
        public SearchCriteriaEnterpriseCommonPhoneListNumber[] searchCriteriaEnterpriseCommonPhoneListNumber {
            get {
                return this.searchCriteriaEnterpriseCommonPhoneListNumberField;
            }
            set {
                this.searchCriteriaEnterpriseCommonPhoneListNumberField = value;
            }
        }
    }
}
