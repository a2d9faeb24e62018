namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserGroupCommonPhoneListGetPagedSortedListRequest : OCIRequest {
        
        private string userIdField;
        
        private ResponsePagingControl responsePagingControlField;
        
        private SortCriteria itemField;
        
        private bool searchCriteriaModeOrField;
        
        private bool searchCriteriaModeOrFieldSpecified;
        
        private SearchCriteriaGroupCommonPhoneListName[] searchCriteriaGroupCommonPhoneListNameField;
        
        private SearchCriteriaGroupCommonPhoneListNumber[] searchCriteriaGroupCommonPhoneListNumberField;
        
        public UserGroupCommonPhoneListGetPagedSortedListRequest() {
            this.searchCriteriaModeOrField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public ResponsePagingControl responsePagingControl {
            get {
                return this.responsePagingControlField;
            }
            set {
                this.responsePagingControlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sortByGroupCommonPhoneListName", typeof(SortByGroupCommonPhoneListName))]
        [System.Xml.Serialization.XmlElementAttribute("sortByGroupCommonPhoneListNumber", typeof(SortByGroupCommonPhoneListNumber))]
        public SortCriteria Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public bool searchCriteriaModeOr {
            get {
                return this.searchCriteriaModeOrField;
            }
            set {
                this.searchCriteriaModeOrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool searchCriteriaModeOrSpecified {
            get {
                return this.searchCriteriaModeOrFieldSpecified;
            }
            set {
                this.searchCriteriaModeOrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupCommonPhoneListName")]
        public SearchCriteriaGroupCommonPhoneListName[] searchCriteriaGroupCommonPhoneListName {
            get {
                return this.searchCriteriaGroupCommonPhoneListNameField;
            }
            set {
                this.searchCriteriaGroupCommonPhoneListNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupCommonPhoneListNumber")]
        public SearchCriteriaGroupCommonPhoneListNumber[] searchCriteriaGroupCommonPhoneListNumber {
            get {
                return this.searchCriteriaGroupCommonPhoneListNumberField;
            }
            set {
                this.searchCriteriaGroupCommonPhoneListNumberField = value;
            }
        }
    }
}
