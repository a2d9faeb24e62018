namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCAPParametersGetResponse14sp3 : OCIDataResponse {
        
        private int serverPortField;
        
        private int maxClientConnectionsField;
        
        private bool enableConnectionPingField;
        
        private int connectionPingIntervalMinutesField;
        
        private int cCC2ServerPortField;
        
        private int cCC2MaxClientConnectionsField;
        
        private int capServerCallCenterPortField;
        
        private int capServerCallCenterMaxClientConnectionsField;
        
        public int serverPort {
            get {
                return this.serverPortField;
            }
            set {
                this.serverPortField = value;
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
        
        public bool enableConnectionPing {
            get {
                return this.enableConnectionPingField;
            }
            set {
                this.enableConnectionPingField = value;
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
        
        public int CCC2ServerPort {
            get {
                return this.cCC2ServerPortField;
            }
            set {
                this.cCC2ServerPortField = value;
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
        
        public int capServerCallCenterPort {
            get {
                return this.capServerCallCenterPortField;
            }
            set {
                this.capServerCallCenterPortField = value;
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
    }
}
