namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderNetworkClassOfServiceUnassignListRequest21 : OCIRequest {

        private string serviceProviderIdField;

        private string[] networkClassOfServiceField;

        private DefaultNetworkClassOfService defaultNetworkClassOfServiceField;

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
        [System.Xml.Serialization.XmlElementAttribute("networkClassOfService", DataType="token")]
        public string[] networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }

        /// <remarks/>
        public DefaultNetworkClassOfService defaultNetworkClassOfService {
            get {
                return this.defaultNetworkClassOfServiceField;
            }
            set {
                this.defaultNetworkClassOfServiceField = value;
            }
        }
    }
}
