namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemIntegratedIMPGetResponse21 : OCIDataResponse {
        
        private string serviceDomainField;
        
        private int servicePortField;
        
        private bool servicePortFieldSpecified;
        
        private bool addServiceProviderInIMPUserIdField;
        
        private string boshURLField;
        
        private bool allowImpPasswordRetrievalField;
        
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
        public bool addServiceProviderInIMPUserId {
            get {
                return this.addServiceProviderInIMPUserIdField;
            }
            set {
                this.addServiceProviderInIMPUserIdField = value;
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
        
        /// <remarks/>
        public bool allowImpPasswordRetrieval {
            get {
                return this.allowImpPasswordRetrievalField;
            }
            set {
                this.allowImpPasswordRetrievalField = value;
            }
        }
    }
}
