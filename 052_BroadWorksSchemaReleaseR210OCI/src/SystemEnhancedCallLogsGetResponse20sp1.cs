namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemEnhancedCallLogsGetResponse20sp1 : OCIDataResponse {
        private bool isSendEnabledField;
        
        private string server1NetAddressField;
        
        private int server1SendPortField;
        
        private int server1RetrievePortField;
        
        private string server2NetAddressField;
        
        private int server2SendPortField;
        
        private int server2RetrievePortField;
        
        private string sharedSecretField;
        
        private int retransmissionDelayMilliSecondsField;
        
        private int maxTransmissionsField;
        
        private int soapTimeoutSecondsField;
        
        private bool useDBSField;
        
        private int maxNonPagedResponseSizeField;
        
        private string eclQueryApplicationURLField;
        
        private string eclQueryDataRepositoryURLField;
        
        /// <remarks/>
        public bool isSendEnabled {
            get {
                return this.isSendEnabledField;
            }
            set {
                this.isSendEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string server1NetAddress {
            get {
                return this.server1NetAddressField;
            }
            set {
                this.server1NetAddressField = value;
            }
        }
        
        /// <remarks/>
        public int server1SendPort {
            get {
                return this.server1SendPortField;
            }
            set {
                this.server1SendPortField = value;
            }
        }
        
        /// <remarks/>
        public int server1RetrievePort {
            get {
                return this.server1RetrievePortField;
            }
            set {
                this.server1RetrievePortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string server2NetAddress {
            get {
                return this.server2NetAddressField;
            }
            set {
                this.server2NetAddressField = value;
            }
        }
        
        /// <remarks/>
        public int server2SendPort {
            get {
                return this.server2SendPortField;
            }
            set {
                this.server2SendPortField = value;
            }
        }
        
        /// <remarks/>
        public int server2RetrievePort {
            get {
                return this.server2RetrievePortField;
            }
            set {
                this.server2RetrievePortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sharedSecret {
            get {
                return this.sharedSecretField;
            }
            set {
                this.sharedSecretField = value;
            }
        }
        
        /// <remarks/>
        public int retransmissionDelayMilliSeconds {
            get {
                return this.retransmissionDelayMilliSecondsField;
            }
            set {
                this.retransmissionDelayMilliSecondsField = value;
            }
        }
        
        /// <remarks/>
        public int maxTransmissions {
            get {
                return this.maxTransmissionsField;
            }
            set {
                this.maxTransmissionsField = value;
            }
        }
        
        /// <remarks/>
        public int soapTimeoutSeconds {
            get {
                return this.soapTimeoutSecondsField;
            }
            set {
                this.soapTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        public bool useDBS {
            get {
                return this.useDBSField;
            }
            set {
                this.useDBSField = value;
            }
        }
        
        /// <remarks/>
        public int maxNonPagedResponseSize {
            get {
                return this.maxNonPagedResponseSizeField;
            }
            set {
                this.maxNonPagedResponseSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string eclQueryApplicationURL {
            get {
                return this.eclQueryApplicationURLField;
            }
            set {
                this.eclQueryApplicationURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string eclQueryDataRepositoryURL {
            get {
                return this.eclQueryDataRepositoryURLField;
            }
            set {
                this.eclQueryDataRepositoryURLField = value;
            }
        }
    }
}
