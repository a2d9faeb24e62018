namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseBroadWorksMobileManagerModifyHomeZoneRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string homeZoneIdField;
        
        private string homeZoneDomainNameField;
        
        private string mobileCountryCodeField;
        
        private string mobileNetworkCodeField;
        
        private string locationAreaCodeField;
        
        private string cellIdentityField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        public string homeZoneId {
            get {
                return this.homeZoneIdField;
            }
            set {
                this.homeZoneIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string homeZoneDomainName {
            get {
                return this.homeZoneDomainNameField;
            }
            set {
                this.homeZoneDomainNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobileCountryCode {
            get {
                return this.mobileCountryCodeField;
            }
            set {
                this.mobileCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobileNetworkCode {
            get {
                return this.mobileNetworkCodeField;
            }
            set {
                this.mobileNetworkCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string locationAreaCode {
            get {
                return this.locationAreaCodeField;
            }
            set {
                this.locationAreaCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string cellIdentity {
            get {
                return this.cellIdentityField;
            }
            set {
                this.cellIdentityField = value;
            }
        }
    }
}
