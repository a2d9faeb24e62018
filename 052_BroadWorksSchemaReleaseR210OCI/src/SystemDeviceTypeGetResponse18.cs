namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDeviceTypeGetResponse18 : OCIDataResponse {
        
        private bool isObsoleteField;
        
        private SignalingAddressType profileField;
        
        private string webBasedConfigURLField;
        
        private bool staticRegistrationCapableField;
        
        private CPEDeviceOptionsRead16sp1 cpeDeviceOptionsField;
        
        private string[] protocolChoiceField;
        
        private bool isIpAddressOptionalField;
        
        private bool useDomainField;
        
        private bool isMobilityManagerDeviceField;
        
        private DeviceTypeConfigurationOptionType deviceTypeConfigurationOptionField;
        
        private bool deviceTypeConfigurationOptionFieldSpecified;
        
        public bool isObsolete {
            get {
                return this.isObsoleteField;
            }
            set {
                this.isObsoleteField = value;
            }
        }
        
        public SignalingAddressType profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string webBasedConfigURL {
            get {
                return this.webBasedConfigURLField;
            }
            set {
                this.webBasedConfigURLField = value;
            }
        }
        
        public bool staticRegistrationCapable {
            get {
                return this.staticRegistrationCapableField;
            }
            set {
                this.staticRegistrationCapableField = value;
            }
        }
        
        public CPEDeviceOptionsRead16sp1 cpeDeviceOptions {
            get {
                return this.cpeDeviceOptionsField;
            }
            set {
                this.cpeDeviceOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("protocolChoice", DataType="token")]
        public string[] protocolChoice {
            get {
                return this.protocolChoiceField;
            }
            set {
                this.protocolChoiceField = value;
            }
        }
        
        public bool isIpAddressOptional {
            get {
                return this.isIpAddressOptionalField;
            }
            set {
                this.isIpAddressOptionalField = value;
            }
        }
        
        public bool useDomain {
            get {
                return this.useDomainField;
            }
            set {
                this.useDomainField = value;
            }
        }
        
        public bool isMobilityManagerDevice {
            get {
                return this.isMobilityManagerDeviceField;
            }
            set {
                this.isMobilityManagerDeviceField = value;
            }
        }
        
        public DeviceTypeConfigurationOptionType deviceTypeConfigurationOption {
            get {
                return this.deviceTypeConfigurationOptionField;
            }
            set {
                this.deviceTypeConfigurationOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceTypeConfigurationOptionSpecified {
            get {
                return this.deviceTypeConfigurationOptionFieldSpecified;
            }
            set {
                this.deviceTypeConfigurationOptionFieldSpecified = value;
            }
        }
    }
}
