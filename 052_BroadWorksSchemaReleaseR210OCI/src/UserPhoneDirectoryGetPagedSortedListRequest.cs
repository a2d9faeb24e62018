namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserPhoneDirectoryGetPagedSortedListRequest : OCIRequest {
        
        private string userIdField;
        
        private bool isEnterpriseInfoRequestedField;
        
        private ResponsePagingControl responsePagingControlField;
        
        private SortCriteria itemField;
        
        private bool searchCriteriaModeOrField;
        
        private bool searchCriteriaModeOrFieldSpecified;
        
        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
        
        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
        
        private SearchCriteriaUserName[] searchCriteriaUserNameField;
        
        private SearchCriteriaDn[] searchCriteriaDnField;
        
        private SearchCriteriaGroupLocationCode[] searchCriteriaGroupLocationCodeField;
        
        private SearchCriteriaExtension[] searchCriteriaExtensionField;
        
        private SearchCriteriaMobilePhoneNumber[] searchCriteriaMobilePhoneNumberField;
        
        private SearchCriteriaEmailAddress[] searchCriteriaEmailAddressField;
        
        private SearchCriteriaYahooId[] searchCriteriaYahooIdField;

        private SearchCriteriaExactUserGroup searchCriteriaExactUserGroupField;
        
        private SearchCriteriaDepartmentName[] searchCriteriaDepartmentNameField;
        
        private SearchCriteriaUserId[] searchCriteriaUserIdField;
        
        private SearchCriteriaImpId[] searchCriteriaImpIdField;
        
        private SearchCriteriaTitle[] searchCriteriaTitleField;
        
        private SearchCriteriaReceptionistNote[] searchCriteriaReceptionistNoteField;
        
        public UserPhoneDirectoryGetPagedSortedListRequest() {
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
        public bool isEnterpriseInfoRequested {
            get {
                return this.isEnterpriseInfoRequestedField;
            }
            set {
                this.isEnterpriseInfoRequestedField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("sortByReceptionistNote", typeof(SortByReceptionistNote))]
        [System.Xml.Serialization.XmlElementAttribute("sortByUserDepartment", typeof(SortByUserDepartment))]
        [System.Xml.Serialization.XmlElementAttribute("sortByUserFirstName", typeof(SortByUserFirstName))]
        [System.Xml.Serialization.XmlElementAttribute("sortByUserLastName", typeof(SortByUserLastName))]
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
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserLastName")]
        public SearchCriteriaUserLastName[] searchCriteriaUserLastName {
            get {
                return this.searchCriteriaUserLastNameField;
            }
            set {
                this.searchCriteriaUserLastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserFirstName")]
        public SearchCriteriaUserFirstName[] searchCriteriaUserFirstName {
            get {
                return this.searchCriteriaUserFirstNameField;
            }
            set {
                this.searchCriteriaUserFirstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserName")]
        public SearchCriteriaUserName[] searchCriteriaUserName {
            get {
                return this.searchCriteriaUserNameField;
            }
            set {
                this.searchCriteriaUserNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDn")]
        public SearchCriteriaDn[] searchCriteriaDn {
            get {
                return this.searchCriteriaDnField;
            }
            set {
                this.searchCriteriaDnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupLocationCode")]
        public SearchCriteriaGroupLocationCode[] searchCriteriaGroupLocationCode {
            get {
                return this.searchCriteriaGroupLocationCodeField;
            }
            set {
                this.searchCriteriaGroupLocationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaExtension")]
        public SearchCriteriaExtension[] searchCriteriaExtension {
            get {
                return this.searchCriteriaExtensionField;
            }
            set {
                this.searchCriteriaExtensionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaMobilePhoneNumber")]
        public SearchCriteriaMobilePhoneNumber[] searchCriteriaMobilePhoneNumber {
            get {
                return this.searchCriteriaMobilePhoneNumberField;
            }
            set {
                this.searchCriteriaMobilePhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaEmailAddress")]
        public SearchCriteriaEmailAddress[] searchCriteriaEmailAddress {
            get {
                return this.searchCriteriaEmailAddressField;
            }
            set {
                this.searchCriteriaEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaYahooId")]
        public SearchCriteriaYahooId[] searchCriteriaYahooId {
            get {
                return this.searchCriteriaYahooIdField;
            }
            set {
                this.searchCriteriaYahooIdField = value;
            }
        }

        /// <remarks/>
        public SearchCriteriaExactUserGroup searchCriteriaExactUserGroup {
            get {
                return this.searchCriteriaExactUserGroupField;
            }
            set {
                this.searchCriteriaExactUserGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDepartmentName")]
        public SearchCriteriaDepartmentName[] searchCriteriaDepartmentName {
            get {
                return this.searchCriteriaDepartmentNameField;
            }
            set {
                this.searchCriteriaDepartmentNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserId")]
        public SearchCriteriaUserId[] searchCriteriaUserId {
            get {
                return this.searchCriteriaUserIdField;
            }
            set {
                this.searchCriteriaUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaImpId")]
        public SearchCriteriaImpId[] searchCriteriaImpId {
            get {
                return this.searchCriteriaImpIdField;
            }
            set {
                this.searchCriteriaImpIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaTitle")]
        public SearchCriteriaTitle[] searchCriteriaTitle {
            get {
                return this.searchCriteriaTitleField;
            }
            set {
                this.searchCriteriaTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaReceptionistNote")]
        public SearchCriteriaReceptionistNote[] searchCriteriaReceptionistNote {
            get {
                return this.searchCriteriaReceptionistNoteField;
            }
            set {
                this.searchCriteriaReceptionistNoteField = value;
            }
        }
    }
}
