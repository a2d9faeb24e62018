namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupUserCallForwardingSettingsGetListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private CallForwardingService callForwardingServiceField;
        
        private ResponsePagingControl responsePagingControlField;
        
        private SortCriteria itemField;
        
        private bool includeVirtualUsersField;

        private bool includeVirtualUsersFieldSpecified;

        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;

        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;

        private SearchCriteriaUserId[] searchCriteriaUserIdField;

        private SearchCriteriaDn[] searchCriteriaDnField;

        private SearchCriteriaExtension[] searchCriteriaExtensionField;

        private SearchCriteriaEmailAddress[] searchCriteriaEmailAddressField;

        private SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartmentField;

        private SearchCriteriaExactUserInTrunkGroup searchCriteriaExactUserInTrunkGroupField;

        private SearchCriteriaForwardedToNumber[] searchCriteriaForwardedToNumberField;
        
        public GroupUserCallForwardingSettingsGetListRequest() {
            this.includeVirtualUsersField = true;
        }
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public CallForwardingService callForwardingService {
            get {
                return this.callForwardingServiceField;
            }
            set {
                this.callForwardingServiceField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("sortByDn", typeof(SortByDn))]
        [System.Xml.Serialization.XmlElementAttribute("sortByExtension", typeof(SortByExtension))]
        [System.Xml.Serialization.XmlElementAttribute("sortByForwardedToNumber", typeof(SortByForwardedToNumber))]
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
        public bool includeVirtualUsers {
            get {
                return this.includeVirtualUsersField;
            }
            set {
                this.includeVirtualUsersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeVirtualUsersSpecified {
            get {
                return this.includeVirtualUsersFieldSpecified;
            }
            set {
                this.includeVirtualUsersFieldSpecified = value;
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
        public SearchCriteriaExactUserDepartment searchCriteriaExactUserDepartment {
            get {
                return this.searchCriteriaExactUserDepartmentField;
            }
            set {
                this.searchCriteriaExactUserDepartmentField = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactUserInTrunkGroup searchCriteriaExactUserInTrunkGroup {
            get {
                return this.searchCriteriaExactUserInTrunkGroupField;
            }
            set {
                this.searchCriteriaExactUserInTrunkGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaForwardedToNumber")]
        public SearchCriteriaForwardedToNumber[] searchCriteriaForwardedToNumber {
            get {
                return this.searchCriteriaForwardedToNumberField;
            }
            set {
                this.searchCriteriaForwardedToNumberField = value;
            }
        }
    }
}
