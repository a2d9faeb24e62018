namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserPersonalPhoneListGetPagedSortedListRequest : OCIRequest {
        
        private string userIdField;
        
        private ResponsePagingControl responsePagingControlField;
        
        private SortCriteria itemField;
        
        private bool searchCriteriaModeOrField;
        
        private bool searchCriteriaModeOrFieldSpecified;
        
        private SearchCriteriaUserPersonalPhoneListName[] searchCriteriaUserPersonalPhoneListNameField;
        
        private SearchCriteriaUserPersonalPhoneListNumber[] searchCriteriaUserPersonalPhoneListNumberField;
        
        public UserPersonalPhoneListGetPagedSortedListRequest() {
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
        [System.Xml.Serialization.XmlElementAttribute("sortByUserPersonalPhoneListName", typeof(SortByUserPersonalPhoneListName))]
        [System.Xml.Serialization.XmlElementAttribute("sortByUserPersonalPhoneListNumber", typeof(SortByUserPersonalPhoneListNumber))]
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
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserPersonalPhoneListName")]
        public SearchCriteriaUserPersonalPhoneListName[] searchCriteriaUserPersonalPhoneListName {
            get {
                return this.searchCriteriaUserPersonalPhoneListNameField;
            }
            set {
                this.searchCriteriaUserPersonalPhoneListNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserPersonalPhoneListNumber")]
        public SearchCriteriaUserPersonalPhoneListNumber[] searchCriteriaUserPersonalPhoneListNumber {
            get {
                return this.searchCriteriaUserPersonalPhoneListNumberField;
            }
            set {
                this.searchCriteriaUserPersonalPhoneListNumberField = value;
            }
        }
    }
}
