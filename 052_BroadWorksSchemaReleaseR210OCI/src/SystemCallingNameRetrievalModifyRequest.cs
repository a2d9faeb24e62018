namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallingNameRetrievalModifyRequest : OCIRequest {
        
        private int queryTimerMilliSecondsField;
        
        private bool queryTimerMilliSecondsFieldSpecified;
        
        private string serverNetAddressField;
        
        private System.Nullable<int> serverPortField;
        
        private bool serverPortFieldSpecified;
        
        private TransportProtocol serverTransportProtocolField;
        
        private bool serverTransportProtocolFieldSpecified;
        
        public int queryTimerMilliSeconds {
            get {
                return this.queryTimerMilliSecondsField;
            }
            set {
                this.queryTimerMilliSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queryTimerMilliSecondsSpecified {
            get {
                return this.queryTimerMilliSecondsFieldSpecified;
            }
            set {
                this.queryTimerMilliSecondsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string serverNetAddress {
            get {
                return this.serverNetAddressField;
            }
            set {
                this.serverNetAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> serverPort {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serverTransportProtocolSpecified {
            get {
                return this.serverTransportProtocolFieldSpecified;
            }
            set {
                this.serverTransportProtocolFieldSpecified = value;
            }
        }
    }
}
