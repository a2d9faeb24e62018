namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserGroupCustomContactDirectoryGetPagedSortedListRequest : OCIRequest {
        
        private string userIdField;
        
        private string nameField;
        
        private ResponsePagingControl responsePagingControlField;
        
        private SortCriteria itemField;
        
        private bool searchCriteriaModeOrField;
        
        private bool searchCriteriaModeOrFieldSpecified;
        
        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
        
        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
        
        private SearchCriteriaDn[] searchCriteriaDnField;
        
        private SearchCriteriaExtension[] searchCriteriaExtensionField;
        
        private SearchCriteriaMobilePhoneNumber[] searchCriteriaMobilePhoneNumberField;
        
        private SearchCriteriaUserId[] searchCriteriaUserIdField;
        
        private SearchCriteriaDepartmentName[] searchCriteriaDepartmentNameField;
        
        private SearchCriteriaImpId[] searchCriteriaImpIdField;
        
        private SearchCriteriaTitle[] searchCriteriaTitleField;
        
        private SearchCriteriaReceptionistNote[] searchCriteriaReceptionistNoteField;
        
        public UserGroupCustomContactDirectoryGetPagedSortedListRequest() {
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
