namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDeviceTypeGetResponse16 : OCIDataResponse {
        
        private bool isObsoleteField;
        
        private SignalingAddressType profileField;
        
        private string webBasedConfigURLField;
        
        private bool staticRegistrationCapableField;
        
        private CPEDeviceOptionsRead16 cpeDeviceOptionsField;
        
        private string[] protocolChoiceField;
        
        private bool isIpAddressOptionalField;
        
        private bool useDomainField;
        
        private bool isMobilityManagerDeviceField;
        
        /// <remarks/>
        public bool isObsolete {
            get {
                return this.isObsoleteField;
            }
            set {
                this.isObsoleteField = value;
            }
        }
        
        /// <remarks/>
        public SignalingAddressType profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string webBasedConfigURL {
            get {
                return this.webBasedConfigURLField;
            }
            set {
                this.webBasedConfigURLField = value;
            }
        }
        
        /// <remarks/>
        public bool staticRegistrationCapable {
            get {
                return this.staticRegistrationCapableField;
            }
            set {
                this.staticRegistrationCapableField = value;
            }
        }
        
        /// <remarks/>
        public CPEDeviceOptionsRead16 cpeDeviceOptions {
            get {
                return this.cpeDeviceOptionsField;
            }
            set {
                this.cpeDeviceOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("protocolChoice", DataType="token")]
        public string[] protocolChoice {
            get {
                return this.protocolChoiceField;
            }
            set {
                this.protocolChoiceField = value;
            }
        }
        
        /// <remarks/>
        public bool isIpAddressOptional {
            get {
                return this.isIpAddressOptionalField;
            }
            set {
                this.isIpAddressOptionalField = value;
            }
        }
        
        /// <remarks/>
        public bool useDomain {
            get {
                return this.useDomainField;
            }
            set {
                this.useDomainField = value;
            }
        }
        
        /// <remarks/>
        public bool isMobilityManagerDevice {
            get {
                return this.isMobilityManagerDeviceField;
            }
            set {
                this.isMobilityManagerDeviceField = value;
            }
        }
    }
}
