using System.Xml.Serialization;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace BroadWorksSchema.Release.R21_0.OCI {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallingNameRetrievalGetResponse17sp4 : OCIDataResponse {
        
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
        
        private CallingNameRetrievalSourceIdentity callingNameSourceField;
        
        public bool triggerCNAMQueriesForAllNetworkCalls {
            get {
                return this.triggerCNAMQueriesForAllNetworkCallsField;
            }
            set {
                this.triggerCNAMQueriesForAllNetworkCallsField = value;
            }
        }
        
        public bool triggerCNAMQueriesForGroupAndEnterpriseCalls {
            get {
                return this.triggerCNAMQueriesForGroupAndEnterpriseCallsField;
            }
            set {
                this.triggerCNAMQueriesForGroupAndEnterpriseCallsField = value;
            }
        }
        
        public CallingNameRetrievalQueryProtocol queryProtocol {
            get {
                return this.queryProtocolField;
            }
            set {
                this.queryProtocolField = value;
            }
        }
        
        public int queryTimeoutMilliseconds {
            get {
                return this.queryTimeoutMillisecondsField;
            }
            set {
                this.queryTimeoutMillisecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string sipExternalDatabaseNetAddress {
            get {
                return this.sipExternalDatabaseNetAddressField;
            }
            set {
                this.sipExternalDatabaseNetAddressField = value;
            }
        }
        
        public int sipExternalDatabasePort {
            get {
                return this.sipExternalDatabasePortField;
            }
            set {
                this.sipExternalDatabasePortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sipExternalDatabasePortSpecified {
            get {
                return this.sipExternalDatabasePortFieldSpecified;
            }
            set {
                this.sipExternalDatabasePortFieldSpecified = value;
            }
        }
        
        public TransportProtocol sipExternalDatabaseTransport {
            get {
                return this.sipExternalDatabaseTransportField;
            }
            set {
                this.sipExternalDatabaseTransportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string soapExternalDatabaseNetAddress {
            get {
                return this.soapExternalDatabaseNetAddressField;
            }
            set {
                this.soapExternalDatabaseNetAddressField = value;
            }
        }
        
        public bool soapSupportsDNSSRV {
            get {
                return this.soapSupportsDNSSRVField;
            }
            set {
                this.soapSupportsDNSSRVField = value;
            }
        }
        
        public CallingNameRetrievalSourceIdentity callingNameSource {
            get {
                return this.callingNameSourceField;
            }
            set {
                this.callingNameSourceField = value;
            }
        }
    }
}
