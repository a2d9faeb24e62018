namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderIntegratedIMPGetResponse21 : OCIDataResponse {
        
        private bool useSystemServiceDomainField;
        
        private string serviceDomainField;
        
        private int servicePortField;
        
        private bool servicePortFieldSpecified;
        
        private bool useSystemMessagingServerField;
        
        private string provisioningUrlField;
        
        private string provisioningUserIdField;
        
        private string boshURLField;
        
        /// <remarks/>
        public bool useSystemServiceDomain {
            get {
                return this.useSystemServiceDomainField;
            }
            set {
                this.useSystemServiceDomainField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceDomain {
            get {
                return this.serviceDomainField;
            }
            set {
                this.serviceDomainField = value;
            }
        }
        
        /// <remarks/>
        public int servicePort {
            get {
                return this.servicePortField;
            }
            set {
                this.servicePortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool servicePortSpecified {
            get {
                return this.servicePortFieldSpecified;
            }
            set {
                this.servicePortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useSystemMessagingServer {
            get {
                return this.useSystemMessagingServerField;
            }
            set {
                this.useSystemMessagingServerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string provisioningUrl {
            get {
                return this.provisioningUrlField;
            }
            set {
                this.provisioningUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string provisioningUserId {
            get {
                return this.provisioningUserIdField;
            }
            set {
                this.provisioningUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string boshURL {
            get {
                return this.boshURLField;
            }
            set {
                this.boshURLField = value;
            }
        }
    }
}
