using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupPhoneDirectoryGetListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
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

        public bool isExtendedInfoRequested {
            get {
                return this.isExtendedInfoRequestedField;
            }
            set {
                this.isExtendedInfoRequestedField = value;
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

        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserLastName")]
        public SearchCriteriaUserLastName[] searchCriteriaUserLastName {
            get {
                return this.searchCriteriaUserLastNameField;
            }
            set {
                this.searchCriteriaUserLastNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaUserFirstName")]
        public SearchCriteriaUserFirstName[] searchCriteriaUserFirstName {
            get {
                return this.searchCriteriaUserFirstNameField;
            }
            set {
                this.searchCriteriaUserFirstNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDn")]
        public SearchCriteriaDn[] searchCriteriaDn {
            get {
                return this.searchCriteriaDnField;
            }
            set {
                this.searchCriteriaDnField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupLocationCode")]
        public SearchCriteriaGroupLocationCode[] searchCriteriaGroupLocationCode {
            get {
                return this.searchCriteriaGroupLocationCodeField;
            }
            set {
                this.searchCriteriaGroupLocationCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaExtension")]
        public SearchCriteriaExtension[] searchCriteriaExtension {
            get {
                return this.searchCriteriaExtensionField;
            }
            set {
                this.searchCriteriaExtensionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaMobilePhoneNumber")]
        public SearchCriteriaMobilePhoneNumber[] searchCriteriaMobilePhoneNumber {
            get {
                return this.searchCriteriaMobilePhoneNumberField;
            }
            set {
                this.searchCriteriaMobilePhoneNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaEmailAddress")]
        public SearchCriteriaEmailAddress[] searchCriteriaEmailAddress {
            get {
                return this.searchCriteriaEmailAddressField;
            }
            set {
                this.searchCriteriaEmailAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaYahooId")]
        public SearchCriteriaYahooId[] searchCriteriaYahooId {
            get {
                return this.searchCriteriaYahooIdField;
            }
            set {
                this.searchCriteriaYahooIdField = value;
            }
        }

        public SearchCriteriaExactUserGroup searchCriteriaExactUserGroup {
            get {
                return this.searchCriteriaExactUserGroupField;
            }
            set {
                this.searchCriteriaExactUserGroupField = value;
            }
        }

        public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment {
            get {
                return this.searchCriteriaExactUserDepartmentField;
            }
            set {
                this.searchCriteriaExactUserDepartmentField = value;
            }
        }
    }
}
