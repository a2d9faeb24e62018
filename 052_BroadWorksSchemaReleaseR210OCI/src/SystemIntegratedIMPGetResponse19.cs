namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemIntegratedIMPGetResponse19 : OCIDataResponse {
        
        private string serviceDomainField;
        
        private int servicePortField;
        
        private bool servicePortFieldSpecified;
        
        private bool addServiceProviderInIMPUserIdField;
        
        private string boshURLField;
        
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
    }
}
