namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCAPParametersModifyRequest : OCIRequest {
        private int serverPortField;
        
        private bool serverPortFieldSpecified;
        
        private int maxClientConnectionsField;
        
        private bool maxClientConnectionsFieldSpecified;
        
        private bool enableConnectionPingField;
        
        private bool enableConnectionPingFieldSpecified;
        
        private int connectionPingIntervalMinutesField;
        
        private bool connectionPingIntervalMinutesFieldSpecified;
        
        private int cCC2ServerPortField;
        
        private bool cCC2ServerPortFieldSpecified;
        
        private int cCC2MaxClientConnectionsField;
        
        private bool cCC2MaxClientConnectionsFieldSpecified;
        
        private int capServerCallCenterPortField;
        
        private bool capServerCallCenterPortFieldSpecified;
        
        private int capServerCallCenterMaxClientConnectionsField;
        
        private bool capServerCallCenterMaxClientConnectionsFieldSpecified;
        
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
        
        public int maxClientConnections {
            get {
                return this.maxClientConnectionsField;
            }
            set {
                this.maxClientConnectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxClientConnectionsSpecified {
            get {
                return this.maxClientConnectionsFieldSpecified;
            }
            set {
                this.maxClientConnectionsFieldSpecified = value;
            }
        }
        
        public bool enableConnectionPing {
            get {
                return this.enableConnectionPingField;
            }
            set {
                this.enableConnectionPingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableConnectionPingSpecified {
            get {
                return this.enableConnectionPingFieldSpecified;
            }
            set {
                this.enableConnectionPingFieldSpecified = value;
            }
        }
        
        public int connectionPingIntervalMinutes {
            get {
                return this.connectionPingIntervalMinutesField;
            }
            set {
                this.connectionPingIntervalMinutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionPingIntervalMinutesSpecified {
            get {
                return this.connectionPingIntervalMinutesFieldSpecified;
            }
            set {
                this.connectionPingIntervalMinutesFieldSpecified = value;
            }
        }
        
        public int CCC2ServerPort {
            get {
                return this.cCC2ServerPortField;
            }
            set {
                this.cCC2ServerPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CCC2ServerPortSpecified {
            get {
                return this.cCC2ServerPortFieldSpecified;
            }
            set {
                this.cCC2ServerPortFieldSpecified = value;
            }
        }
        
        public int CCC2MaxClientConnections {
            get {
                return this.cCC2MaxClientConnectionsField;
            }
            set {
                this.cCC2MaxClientConnectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CCC2MaxClientConnectionsSpecified {
            get {
                return this.cCC2MaxClientConnectionsFieldSpecified;
            }
            set {
                this.cCC2MaxClientConnectionsFieldSpecified = value;
            }
        }
        
        public int capServerCallCenterPort {
            get {
                return this.capServerCallCenterPortField;
            }
            set {
                this.capServerCallCenterPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capServerCallCenterPortSpecified {
            get {
                return this.capServerCallCenterPortFieldSpecified;
            }
            set {
                this.capServerCallCenterPortFieldSpecified = value;
            }
        }
        
        public int capServerCallCenterMaxClientConnections {
            get {
                return this.capServerCallCenterMaxClientConnectionsField;
            }
            set {
                this.capServerCallCenterMaxClientConnectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capServerCallCenterMaxClientConnectionsSpecified {
            get {
                return this.capServerCallCenterMaxClientConnectionsFieldSpecified;
            }
            set {
                this.capServerCallCenterMaxClientConnectionsFieldSpecified = value;
            }
        }
    }
}
