namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserPhoneDirectoryGetPagedListRequest : OCIRequest
    {
        private string userIdField;
        
        private bool isEnterpriseInfoRequestedField;
        
        private ResponsePagingControl responsePagingControlField;
        
        private bool searchCriteriaModeOrField;
        
        private bool searchCriteriaModeOrFieldSpecified;
        
        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
        
        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
        
        private SearchCriteriaDn[] searchCriteriaDnField;
        
        private SearchCriteriaGroupLocationCode[] searchCriteriaGroupLocationCodeField;
        
        private SearchCriteriaExtension[] searchCriteriaExtensionField;
        
        private SearchCriteriaMobilePhoneNumber[] searchCriteriaMobilePhoneNumberField;
        
        private SearchCriteriaEmailAddress[] searchCriteriaEmailAddressField;
        
        private SearchCriteriaYahooId[] searchCriteriaYahooIdField;
        
        private SearchCriteriaExactUserGroup searchCriteriaExactUserGroupField;
        
        private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;
        
        private SearchCriteriaUserId[] searchCriteriaUserIdField;
        
        private SearchCriteriaImpId[] searchCriteriaImpIdField;
        
        private bool sortByFirstNameField;
        
        private bool sortByFirstNameFieldSpecified;
        
        public UserPhoneDirectoryGetPagedListRequest()
        {
            this.searchCriteriaModeOrField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public bool isEnterpriseInfoRequested
        {
            get
            {
                return this.isEnterpriseInfoRequestedField;
            }
            set
            {
                this.isEnterpriseInfoRequestedField = value;
            }
        }
        
        /// <remarks/>
        public ResponsePagingControl responsePagingControl
        {
            get
            {
                return this.responsePagingControlField;
            }
            set
            {
                this.responsePagingControlField = value;
            }
        }
        
        /// <remarks/>
        public bool searchCriteriaModeOr
        {
            get
            {
                return this.searchCriteriaModeOrField;
            }
            set
            {
                this.searchCriteriaModeOrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool searchCriteriaModeOrSpecified
        {
            get
            {
                return this.searchCriteriaModeOrFieldSpecified;
            }
            set
            {
                this.searchCriteriaModeOrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserLastName")]
        public SearchCriteriaUserLastName[] searchCriteriaUserLastName
        {
            get
            {
                return this.searchCriteriaUserLastNameField;
            }
            set
            {
                this.searchCriteriaUserLastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserFirstName")]
        public SearchCriteriaUserFirstName[] searchCriteriaUserFirstName
        {
            get
            {
                return this.searchCriteriaUserFirstNameField;
            }
            set
            {
                this.searchCriteriaUserFirstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDn")]
        public SearchCriteriaDn[] searchCriteriaDn
        {
            get
            {
                return this.searchCriteriaDnField;
            }
            set
            {
                this.searchCriteriaDnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupLocationCode")]
        public SearchCriteriaGroupLocationCode[] searchCriteriaGroupLocationCode
        {
            get
            {
                return this.searchCriteriaGroupLocationCodeField;
            }
            set
            {
                this.searchCriteriaGroupLocationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaExtension")]
        public SearchCriteriaExtension[] searchCriteriaExtension
        {
            get
            {
                return this.searchCriteriaExtensionField;
            }
            set
            {
                this.searchCriteriaExtensionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaMobilePhoneNumber")]
        public SearchCriteriaMobilePhoneNumber[] searchCriteriaMobilePhoneNumber
        {
            get
            {
                return this.searchCriteriaMobilePhoneNumberField;
            }
            set
            {
                this.searchCriteriaMobilePhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaEmailAddress")]
        public SearchCriteriaEmailAddress[] searchCriteriaEmailAddress
        {
            get
            {
                return this.searchCriteriaEmailAddressField;
            }
            set
            {
                this.searchCriteriaEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaYahooId")]
        public SearchCriteriaYahooId[] searchCriteriaYahooId
        {
            get
            {
                return this.searchCriteriaYahooIdField;
            }
            set
            {
                this.searchCriteriaYahooIdField = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactUserGroup searchCriteriaExactUserGroup
        {
            get
            {
                return this.searchCriteriaExactUserGroupField;
            }
            set
            {
                this.searchCriteriaExactUserGroupField = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment
        {
            get
            {
                return this.searchCriteriaExactUserDepartmentField;
            }
            set
            {
                this.searchCriteriaExactUserDepartmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserId")]
        public SearchCriteriaUserId[] searchCriteriaUserId
        {
            get
            {
                return this.searchCriteriaUserIdField;
            }
            set
            {
                this.searchCriteriaUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaImpId")]
        public SearchCriteriaImpId[] searchCriteriaImpId
        {
            get
            {
                return this.searchCriteriaImpIdField;
            }
            set
            {
                this.searchCriteriaImpIdField = value;
            }
        }
        
        /// <remarks/>
        public bool sortByFirstName
        {
            get
            {
                return this.sortByFirstNameField;
            }
            set
            {
                this.sortByFirstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sortByFirstNameSpecified
        {
            get
            {
                return this.sortByFirstNameFieldSpecified;
            }
            set
            {
                this.sortByFirstNameFieldSpecified = value;
            }
        }
    }
}
