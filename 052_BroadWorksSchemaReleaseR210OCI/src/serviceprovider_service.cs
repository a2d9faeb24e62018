#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderLanguageGetAvailableListResponse : OCIDataResponse {
        
        private string defaultLanguageField;
        
        private OCITable languageTableField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultLanguage {
            get {
                return this.defaultLanguageField;
            }
            set {
                this.defaultLanguageField = value;
            }
        }
        
        public OCITable languageTable {
            get {
                return this.languageTableField;
            }
            set {
                this.languageTableField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderGetResponse17sp1 : OCIDataResponse {
        
        private bool itemField;
        
        private ItemChoiceType12 itemElementNameField;
        
        private string defaultDomainField;
        
        private string serviceProviderNameField;
        
        private string supportEmailField;
        
        private Contact contactField;
        
        private StreetAddress addressField;
        
        private bool useServiceProviderLanguagesField;
        
        [System.Xml.Serialization.XmlElementAttribute("isEnterprise", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("useCustomRoutingProfile", typeof(bool))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public bool Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType12 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultDomain {
            get {
                return this.defaultDomainField;
            }
            set {
                this.defaultDomainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderName {
            get {
                return this.serviceProviderNameField;
            }
            set {
                this.serviceProviderNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string supportEmail {
            get {
                return this.supportEmailField;
            }
            set {
                this.supportEmailField = value;
            }
        }
        
        public Contact contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        public StreetAddress address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public bool useServiceProviderLanguages {
            get {
                return this.useServiceProviderLanguagesField;
            }
            set {
                this.useServiceProviderLanguagesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderGetDefaultResponse : OCIDataResponse {
        
        private bool isEnterpriseField;
        
        private string defaultDomainField;
        
        public bool isEnterprise {
            get {
                return this.isEnterpriseField;
            }
            set {
                this.isEnterpriseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultDomain {
            get {
                return this.defaultDomainField;
            }
            set {
                this.defaultDomainField = value;
            }
        }
    }
}

#pragma warning restore 1591
