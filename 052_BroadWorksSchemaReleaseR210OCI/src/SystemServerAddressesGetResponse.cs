#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemServerAddressesGetResponse : OCIDataResponse {
        
        private string webServerClusterPublicFQDNField;
        
        private string applicationServerClusterPrimaryPublicFQDNField;
        
        private string applicationServerClusterSecondaryPublicFQDNField;
        
        private string applicationServerClusterPrimaryPrivateFQDNField;

        private string applicationServerClusterSecondaryPrivateFQDNField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string webServerClusterPublicFQDN {
            get {
                return this.webServerClusterPublicFQDNField;
            }
            set {
                this.webServerClusterPublicFQDNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string applicationServerClusterPrimaryPublicFQDN {
            get {
                return this.applicationServerClusterPrimaryPublicFQDNField;
            }
            set {
                this.applicationServerClusterPrimaryPublicFQDNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string applicationServerClusterSecondaryPublicFQDN {
            get {
                return this.applicationServerClusterSecondaryPublicFQDNField;
            }
            set {
                this.applicationServerClusterSecondaryPublicFQDNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string applicationServerClusterPrimaryPrivateFQDN {
            get {
                return this.applicationServerClusterPrimaryPrivateFQDNField;
            }
            set {
                this.applicationServerClusterPrimaryPrivateFQDNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string applicationServerClusterSecondaryPrivateFQDN {
            get {
                return this.applicationServerClusterSecondaryPrivateFQDNField;
            }
            set {
                this.applicationServerClusterSecondaryPrivateFQDNField = value;
            }
        }
    }
}

#pragma warning restore 1591
