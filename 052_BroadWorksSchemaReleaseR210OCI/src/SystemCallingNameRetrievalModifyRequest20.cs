namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallingNameRetrievalModifyRequest20 : OCIRequest {
        private bool triggerCNAMQueriesForAllNetworkCallsField;
        
        private bool triggerCNAMQueriesForAllNetworkCallsFieldSpecified;
        
        private bool triggerCNAMQueriesForGroupAndEnterpriseCallsField;
        
        private bool triggerCNAMQueriesForGroupAndEnterpriseCallsFieldSpecified;
        
        private CallingNameRetrievalQueryProtocol queryProtocolField;
        
        private bool queryProtocolFieldSpecified;
        
        private int queryTimeoutMillisecondsField;
        
        private bool queryTimeoutMillisecondsFieldSpecified;
        
        private string sipExternalDatabaseNetAddressField;
        
        private System.Nullable<int> sipExternalDatabasePortField;
        
        private bool sipExternalDatabasePortFieldSpecified;
        
        private TransportProtocol sipExternalDatabaseTransportField;
        
        private bool sipExternalDatabaseTransportFieldSpecified;
        
        private string soapExternalDatabaseNetAddressField;
        
        private CallingNameRetrievalSourceIdentity callingNameSourceField;
        
        private bool callingNameSourceFieldSpecified;
        
        private int routeAdvanceTimerField;
        
        private bool routeAdvanceTimerFieldSpecified;
        
        private int retryFailedCNAMServerIntervalField;
        
        private bool retryFailedCNAMServerIntervalFieldSpecified;
        
        private bool ignoreRestrictedPresentationIndicatorField;
        
        private bool ignoreRestrictedPresentationIndicatorFieldSpecified;
        
        private bool supportsDNSSRVField;
        
        private bool supportsDNSSRVFieldSpecified;
        
        public bool triggerCNAMQueriesForAllNetworkCalls {
            get {
                return this.triggerCNAMQueriesForAllNetworkCallsField;
            }
            set {
                this.triggerCNAMQueriesForAllNetworkCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool triggerCNAMQueriesForAllNetworkCallsSpecified {
            get {
                return this.triggerCNAMQueriesForAllNetworkCallsFieldSpecified;
            }
            set {
                this.triggerCNAMQueriesForAllNetworkCallsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool triggerCNAMQueriesForGroupAndEnterpriseCallsSpecified {
            get {
                return this.triggerCNAMQueriesForGroupAndEnterpriseCallsFieldSpecified;
            }
            set {
                this.triggerCNAMQueriesForGroupAndEnterpriseCallsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queryProtocolSpecified {
            get {
                return this.queryProtocolFieldSpecified;
            }
            set {
                this.queryProtocolFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queryTimeoutMillisecondsSpecified {
            get {
                return this.queryTimeoutMillisecondsFieldSpecified;
            }
            set {
                this.queryTimeoutMillisecondsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string sipExternalDatabaseNetAddress {
            get {
                return this.sipExternalDatabaseNetAddressField;
            }
            set {
                this.sipExternalDatabaseNetAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> sipExternalDatabasePort {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sipExternalDatabaseTransportSpecified {
            get {
                return this.sipExternalDatabaseTransportFieldSpecified;
            }
            set {
                this.sipExternalDatabaseTransportFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string soapExternalDatabaseNetAddress {
            get {
                return this.soapExternalDatabaseNetAddressField;
            }
            set {
                this.soapExternalDatabaseNetAddressField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callingNameSourceSpecified {
            get {
                return this.callingNameSourceFieldSpecified;
            }
            set {
                this.callingNameSourceFieldSpecified = value;
            }
        }
        
        public int routeAdvanceTimer {
            get {
                return this.routeAdvanceTimerField;
            }
            set {
                this.routeAdvanceTimerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeAdvanceTimerSpecified {
            get {
                return this.routeAdvanceTimerFieldSpecified;
            }
            set {
                this.routeAdvanceTimerFieldSpecified = value;
            }
        }
        
        public int retryFailedCNAMServerInterval {
            get {
                return this.retryFailedCNAMServerIntervalField;
            }
            set {
                this.retryFailedCNAMServerIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retryFailedCNAMServerIntervalSpecified {
            get {
                return this.retryFailedCNAMServerIntervalFieldSpecified;
            }
            set {
                this.retryFailedCNAMServerIntervalFieldSpecified = value;
            }
        }
        
        public bool ignoreRestrictedPresentationIndicator {
            get {
                return this.ignoreRestrictedPresentationIndicatorField;
            }
            set {
                this.ignoreRestrictedPresentationIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ignoreRestrictedPresentationIndicatorSpecified {
            get {
                return this.ignoreRestrictedPresentationIndicatorFieldSpecified;
            }
            set {
                this.ignoreRestrictedPresentationIndicatorFieldSpecified = value;
            }
        }
        
        public bool supportsDNSSRV {
            get {
                return this.supportsDNSSRVField;
            }
            set {
                this.supportsDNSSRVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsDNSSRVSpecified {
            get {
                return this.supportsDNSSRVFieldSpecified;
            }
            set {
                this.supportsDNSSRVFieldSpecified = value;
            }
        }
    }
}
