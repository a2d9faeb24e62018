namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSMPPGetResponse21 : BroadWorksSchema.Release.R21_0.OCI.OCIDataResponse {
        
        private string primarySMPPServerNetAddressField;
        
        private int primarySMPPPortField;
        
        private string secondarySMPPServerNetAddressField;
        
        private int secondarySMPPPortField;
        
        private string systemIdField;
        
        private string passwordField;
        
        private SMPPVersion versionField;
        
        private string systemTypeField;
        
        private bool enableMWICustomizedMessageField;
        
        private bool supportMessagePayloadField;
        
        private int maxShortMessageLengthField;
        
        private bool useGsmMwiUcs2EncodingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string primarySMPPServerNetAddress {
            get {
                return this.primarySMPPServerNetAddressField;
            }
            set {
                this.primarySMPPServerNetAddressField = value;
            }
        }
        
        /// <remarks/>
        public int primarySMPPPort {
            get {
                return this.primarySMPPPortField;
            }
            set {
                this.primarySMPPPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string secondarySMPPServerNetAddress {
            get {
                return this.secondarySMPPServerNetAddressField;
            }
            set {
                this.secondarySMPPServerNetAddressField = value;
            }
        }
        
        /// <remarks/>
        public int secondarySMPPPort {
            get {
                return this.secondarySMPPPortField;
            }
            set {
                this.secondarySMPPPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string systemId {
            get {
                return this.systemIdField;
            }
            set {
                this.systemIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public SMPPVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string systemType {
            get {
                return this.systemTypeField;
            }
            set {
                this.systemTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool enableMWICustomizedMessage {
            get {
                return this.enableMWICustomizedMessageField;
            }
            set {
                this.enableMWICustomizedMessageField = value;
            }
        }
        
        /// <remarks/>
        public bool supportMessagePayload {
            get {
                return this.supportMessagePayloadField;
            }
            set {
                this.supportMessagePayloadField = value;
            }
        }
        
        /// <remarks/>
        public int maxShortMessageLength {
            get {
                return this.maxShortMessageLengthField;
            }
            set {
                this.maxShortMessageLengthField = value;
            }
        }
        
        /// <remarks/>
        public bool useGsmMwiUcs2Encoding {
            get {
                return this.useGsmMwiUcs2EncodingField;
            }
            set {
                this.useGsmMwiUcs2EncodingField = value;
            }
        }
    }
}
