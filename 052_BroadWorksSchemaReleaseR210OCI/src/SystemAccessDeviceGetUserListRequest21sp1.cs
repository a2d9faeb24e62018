namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemAccessDeviceGetUserListRequest21sp1 : OCIRequest {

        private string deviceNameField;

        private int responseSizeLimitField;

        private bool responseSizeLimitFieldSpecified;

        private SearchCriteriaLinePortUserPart[] searchCriteriaLinePortUserPartField;

        private SearchCriteriaLinePortDomain[] searchCriteriaLinePortDomainField;

        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;

        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;

        private SearchCriteriaDn[] searchCriteriaDnField;

        private SearchCriteriaUserId[] searchCriteriaUserIdField;

        private SearchCriteriaGroupId[] searchCriteriaGroupIdField;

        private SearchCriteriaExactServiceProvider searchCriteriaExactServiceProviderField;

        private SearchCriteriaExactEndpointType21sp1 searchCriteriaExactEndpointTypeField;

        private SearchCriteriaExactUserType searchCriteriaExactUserTypeField;

        private SearchCriteriaExtension[] searchCriteriaExtensionField;

        private SearchCriteriaExactPortNumber searchCriteriaExactPortNumberField;

        private SearchCriteriaAccessDeviceEndpointPrivateIdentity[] searchCriteriaAccessDeviceEndpointPrivateIdentityField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaLinePortUserPart")]
        public SearchCriteriaLinePortUserPart[] searchCriteriaLinePortUserPart {
            get {
                return this.searchCriteriaLinePortUserPartField;
            }
            set {
                this.searchCriteriaLinePortUserPartField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaLinePortDomain")]
        public SearchCriteriaLinePortDomain[] searchCriteriaLinePortDomain {
            get {
                return this.searchCriteriaLinePortDomainField;
            }
            set {
                this.searchCriteriaLinePortDomainField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupId")]
        public SearchCriteriaGroupId[] searchCriteriaGroupId {
            get {
                return this.searchCriteriaGroupIdField;
            }
            set {
                this.searchCriteriaGroupIdField = value;
            }
        }

        /// <remarks/>
        public SearchCriteriaExactServiceProvider searchCriteriaExactServiceProvider {
            get {
                return this.searchCriteriaExactServiceProviderField;
            }
            set {
                this.searchCriteriaExactServiceProviderField = value;
            }
        }

        /// <remarks/>
        public SearchCriteriaExactEndpointType21sp1 searchCriteriaExactEndpointType {
            get {
                return this.searchCriteriaExactEndpointTypeField;
            }
            set {
                this.searchCriteriaExactEndpointTypeField = value;
            }
        }

        /// <remarks/>
        public SearchCriteriaExactUserType searchCriteriaExactUserType {
            get {
                return this.searchCriteriaExactUserTypeField;
            }
            set {
                this.searchCriteriaExactUserTypeField = value;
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
        public SearchCriteriaExactPortNumber searchCriteriaExactPortNumber {
            get {
                return this.searchCriteriaExactPortNumberField;
            }
            set {
                this.searchCriteriaExactPortNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaAccessDeviceEndpointPrivateIdentity")]
        public SearchCriteriaAccessDeviceEndpointPrivateIdentity[] searchCriteriaAccessDeviceEndpointPrivateIdentity {
            get {
                return this.searchCriteriaAccessDeviceEndpointPrivateIdentityField;
            }
            set {
                this.searchCriteriaAccessDeviceEndpointPrivateIdentityField = value;
            }
        }
    }
}
