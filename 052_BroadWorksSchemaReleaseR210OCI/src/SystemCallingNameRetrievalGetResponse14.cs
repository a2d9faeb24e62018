namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallingNameRetrievalGetResponse14 : OCIDataResponse {
        
        private int queryTimerMilliSecondsField;
        
        private string serverNetAddressField;
        
        private int serverPortField;
        
        private bool serverPortFieldSpecified;
        
        private TransportProtocol serverTransportProtocolField;
        
        public int queryTimerMilliSeconds {
            get {
                return this.queryTimerMilliSecondsField;
            }
            set {
                this.queryTimerMilliSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serverNetAddress {
            get {
                return this.serverNetAddressField;
            }
            set {
                this.serverNetAddressField = value;
            }
        }
        
        public int serverPort {
            get {
                return this.serverPortField;
            }
            set {
                this.serverPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serverPortSpecified {
            get {
                return this.serverPortFieldSpecified;
            }
            set {
                this.serverPortFieldSpecified = value;
            }
        }
        
        public TransportProtocol serverTransportProtocol {
            get {
                return this.serverTransportProtocolField;
            }
            set {
                this.serverTransportProtocolField = value;
            }
        }
    }
}
