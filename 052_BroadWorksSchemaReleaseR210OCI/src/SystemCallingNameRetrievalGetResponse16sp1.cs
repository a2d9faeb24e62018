namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallingNameRetrievalGetResponse16sp1 : OCIDataResponse {
        
        private bool triggerCNAMQueriesForAllNetworkCallsField;
        
        private bool triggerCNAMQueriesForGroupAndEnterpriseCallsField;
        
        private CallingNameRetrievalQueryProtocol queryProtocolField;
        
        private int queryTimeoutMillisecondsField;
        
        private string sipExternalDatabaseNetAddressField;
        
        private int sipExternalDatabasePortField;
        
        private bool sipExternalDatabasePortFieldSpecified;
        
        private TransportProtocol sipExternalDatabaseTransportField;
        
        private string soapExternalDatabaseNetAddressField;
        
        private bool soapSupportsDNSSRVField;
        
        /// <remarks/>
        public bool triggerCNAMQueriesForAllNetworkCalls {
            get {
                return this.triggerCNAMQueriesForAllNetworkCallsField;
            }
            set {
                this.triggerCNAMQueriesForAllNetworkCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool triggerCNAMQueriesForGroupAndEnterpriseCalls {
            get {
                return this.triggerCNAMQueriesForGroupAndEnterpriseCallsField;
            }
            set {
                this.triggerCNAMQueriesForGroupAndEnterpriseCallsField = value;
            }
        }
        
        /// <remarks/>
        public CallingNameRetrievalQueryProtocol queryProtocol {
            get {
                return this.queryProtocolField;
            }
            set {
                this.queryProtocolField = value;
            }
        }
        
        /// <remarks/>
        public int queryTimeoutMilliseconds {
            get {
                return this.queryTimeoutMillisecondsField;
            }
            set {
                this.queryTimeoutMillisecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sipExternalDatabaseNetAddress {
            get {
                return this.sipExternalDatabaseNetAddressField;
            }
            set {
                this.sipExternalDatabaseNetAddressField = value;
            }
        }
        
        /// <remarks/>
        public int sipExternalDatabasePort {
            get {
                return this.sipExternalDatabasePortField;
            }
            set {
                this.sipExternalDatabasePortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sipExternalDatabasePortSpecified {
            get {
                return this.sipExternalDatabasePortFieldSpecified;
            }
            set {
                this.sipExternalDatabasePortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TransportProtocol sipExternalDatabaseTransport {
            get {
                return this.sipExternalDatabaseTransportField;
            }
            set {
                this.sipExternalDatabaseTransportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string soapExternalDatabaseNetAddress {
            get {
                return this.soapExternalDatabaseNetAddressField;
            }
            set {
                this.soapExternalDatabaseNetAddressField = value;
            }
        }
        
        /// <remarks/>
        public bool soapSupportsDNSSRV {
            get {
                return this.soapSupportsDNSSRVField;
            }
            set {
                this.soapSupportsDNSSRVField = value;
            }
        }
    }
}
