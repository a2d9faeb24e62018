namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemEndpointGetListRequest : OCIRequest {
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private SearchCriteriaServiceProviderId[] searchCriteriaServiceProviderIdField;
        
        private SearchCriteriaExactOrganizationType searchCriteriaExactOrganizationTypeField;
        
        private SearchCriteriaGroupId[] searchCriteriaGroupIdField;
        
        private SearchCriteriaLinePortUserPart[] searchCriteriaLinePortUserPartField;
        
        private SearchCriteriaLinePortDomain[] searchCriteriaLinePortDomainField;
        
        private SearchCriteriaUserLastName[] searchCriteriaUserLastNameField;
        
        private SearchCriteriaUserFirstName[] searchCriteriaUserFirstNameField;
        
        private SearchCriteriaUserId[] searchCriteriaUserIdField;
        
        private SearchCriteriaDn[] searchCriteriaDnField;
        
        private SearchCriteriaExtension[] searchCriteriaExtensionField;
        
        private SearchCriteriaDeviceType[] searchCriteriaDeviceTypeField;
        
        private SearchCriteriaDeviceName[] searchCriteriaDeviceNameField;
        
        private SearchCriteriaDeviceMACAddress[] searchCriteriaDeviceMACAddressField;
        
        private SearchCriteriaDeviceNetAddress[] searchCriteriaDeviceNetAddressField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaServiceProviderId")]
        public SearchCriteriaServiceProviderId[] searchCriteriaServiceProviderId {
            get {
                return this.searchCriteriaServiceProviderIdField;
            }
            set {
                this.searchCriteriaServiceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactOrganizationType searchCriteriaExactOrganizationType {
            get {
                return this.searchCriteriaExactOrganizationTypeField;
            }
            set {
                this.searchCriteriaExactOrganizationTypeField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDeviceType")]
        public SearchCriteriaDeviceType[] searchCriteriaDeviceType {
            get {
                return this.searchCriteriaDeviceTypeField;
            }
            set {
                this.searchCriteriaDeviceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDeviceName")]
        public SearchCriteriaDeviceName[] searchCriteriaDeviceName {
            get {
                return this.searchCriteriaDeviceNameField;
            }
            set {
                this.searchCriteriaDeviceNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDeviceMACAddress")]
        public SearchCriteriaDeviceMACAddress[] searchCriteriaDeviceMACAddress {
            get {
                return this.searchCriteriaDeviceMACAddressField;
            }
            set {
                this.searchCriteriaDeviceMACAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDeviceNetAddress")]
        public SearchCriteriaDeviceNetAddress[] searchCriteriaDeviceNetAddress {
            get {
                return this.searchCriteriaDeviceNetAddressField;
            }
            set {
                this.searchCriteriaDeviceNetAddressField = value;
            }
        }
    }
}
