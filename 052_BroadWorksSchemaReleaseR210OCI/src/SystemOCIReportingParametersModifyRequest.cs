namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemOCIReportingParametersModifyRequest : OCIRequest {
        
        private int serverPortField;
        
        private bool serverPortFieldSpecified;
        
        private bool enableConnectionPingField;
        
        private bool enableConnectionPingFieldSpecified;
        
        private int connectionPingIntervalSecondsField;
        
        private bool connectionPingIntervalSecondsFieldSpecified;
        
        private bool alterPasswordsField;
        
        private bool alterPasswordsFieldSpecified;
        
        private bool enablePublicIdentityReportingField;
        
        private bool enablePublicIdentityReportingFieldSpecified;
        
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
        
        public int connectionPingIntervalSeconds {
            get {
                return this.connectionPingIntervalSecondsField;
            }
            set {
                this.connectionPingIntervalSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionPingIntervalSecondsSpecified {
            get {
                return this.connectionPingIntervalSecondsFieldSpecified;
            }
            set {
                this.connectionPingIntervalSecondsFieldSpecified = value;
            }
        }
        
        public bool alterPasswords {
            get {
                return this.alterPasswordsField;
            }
            set {
                this.alterPasswordsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alterPasswordsSpecified {
            get {
                return this.alterPasswordsFieldSpecified;
            }
            set {
                this.alterPasswordsFieldSpecified = value;
            }
        }
        
        public bool enablePublicIdentityReporting {
            get {
                return this.enablePublicIdentityReportingField;
            }
            set {
                this.enablePublicIdentityReportingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePublicIdentityReportingSpecified {
            get {
                return this.enablePublicIdentityReportingFieldSpecified;
            }
            set {
                this.enablePublicIdentityReportingFieldSpecified = value;
            }
        }
    }
}
