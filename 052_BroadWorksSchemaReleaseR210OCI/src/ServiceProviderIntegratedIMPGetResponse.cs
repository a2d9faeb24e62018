namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderIntegratedIMPGetResponse : OCIDataResponse {
        
        private bool useSystemServiceDomainField;
        
        private string serviceDomainField;
        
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
    }
}
