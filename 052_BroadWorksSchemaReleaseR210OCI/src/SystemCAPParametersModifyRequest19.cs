namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Request to modify the system CAP parameters.
    ///The response is either SuccessResponse or ErrorResponse.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCAPParametersModifyRequest19 : OCIRequest {
        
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
        
        /// <remarks/>
        public int serverPort {
            get {
                return this.serverPortField;
            }
            set {
                this.serverPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serverPortSpecified {
            get {
                return this.serverPortFieldSpecified;
            }
            set {
                this.serverPortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxClientConnections {
            get {
                return this.maxClientConnectionsField;
            }
            set {
                this.maxClientConnectionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxClientConnectionsSpecified {
            get {
                return this.maxClientConnectionsFieldSpecified;
            }
            set {
                this.maxClientConnectionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableConnectionPing {
            get {
                return this.enableConnectionPingField;
            }
            set {
                this.enableConnectionPingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableConnectionPingSpecified {
            get {
                return this.enableConnectionPingFieldSpecified;
            }
            set {
                this.enableConnectionPingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int connectionPingIntervalMinutes {
            get {
                return this.connectionPingIntervalMinutesField;
            }
            set {
                this.connectionPingIntervalMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionPingIntervalMinutesSpecified {
            get {
                return this.connectionPingIntervalMinutesFieldSpecified;
            }
            set {
                this.connectionPingIntervalMinutesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int CCC2ServerPort {
            get {
                return this.cCC2ServerPortField;
            }
            set {
                this.cCC2ServerPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CCC2ServerPortSpecified {
            get {
                return this.cCC2ServerPortFieldSpecified;
            }
            set {
                this.cCC2ServerPortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int CCC2MaxClientConnections {
            get {
                return this.cCC2MaxClientConnectionsField;
            }
            set {
                this.cCC2MaxClientConnectionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CCC2MaxClientConnectionsSpecified {
            get {
                return this.cCC2MaxClientConnectionsFieldSpecified;
            }
            set {
                this.cCC2MaxClientConnectionsFieldSpecified = value;
            }
        }
    }
}
