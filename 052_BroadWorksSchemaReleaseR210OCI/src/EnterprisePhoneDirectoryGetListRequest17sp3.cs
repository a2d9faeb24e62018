namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    using System;


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterprisePhoneDirectoryGetListRequest17sp3 : OCIRequest {
        
        private string enterpriseIdField;
        
        private bool isExtendedInfoRequestedField;
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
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
        
        private SearchCriteriaImpId[] searchCriteriaImpIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string enterpriseId {
            get {
                return this.enterpriseIdField;
            }
            set {
                this.enterpriseIdField = value;
            }
        }
        
        /// <remarks/>
        public bool isExtendedInfoRequested {
            get {
                return this.isExtendedInfoRequestedField;
            }
            set {
                this.isExtendedInfoRequestedField = value;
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
        public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment {
            get {
                return this.searchCriteriaExactUserDepartmentField;
            }
            set {
                this.searchCriteriaExactUserDepartmentField = value;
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
    }
}
