namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDeviceTypeGetAvailableListResponse19 : OCIDataResponse
    {

        private string[] deviceTypeField;

        private SystemDeviceTypeGetAvailableListResponse19TypeInfo[] typeInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("deviceType", DataType="token")]
        public string[] deviceType
        {
            get
            {
                return this.deviceTypeField;
            }
            set
            {
                this.deviceTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeInfo")]
        public SystemDeviceTypeGetAvailableListResponse19TypeInfo[] typeInfo
        {
            get
            {
                return this.typeInfoField;
            }
            set
            {
                this.typeInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SystemDeviceTypeGetAvailableListResponse19TypeInfo
    {

        private SignalingAddressType profileField;

        private bool staticRegistrationCapableField;

        private AccessDeviceEnhancedConfigurationType14 configTypeField;

        private bool configTypeFieldSpecified;

        private string[] protocolChoiceField;

        private bool isIpAddressOptionalField;

        private bool useDomainField;

        private bool isMobilityManagerDeviceField;

        private DeviceTypeConfigurationOptionType deviceConfigurationOptionField;

        private bool deviceConfigurationOptionFieldSpecified;

        private bool staticLineOrderingField;

        private bool staticLineOrderingFieldSpecified;

        private int numberOfPortsField;

        private bool numberOfPortsFieldSpecified;

        /// <remarks/>
        public SignalingAddressType profile
        {
            get
            {
                return this.profileField;
            }
            set
            {
                this.profileField = value;
            }
        }

        /// <remarks/>
        public bool staticRegistrationCapable
        {
            get
            {
                return this.staticRegistrationCapableField;
            }
            set
            {
                this.staticRegistrationCapableField = value;
            }
        }

        /// <remarks/>
        public AccessDeviceEnhancedConfigurationType14 configType
        {
            get
            {
                return this.configTypeField;
            }
            set
            {
                this.configTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool configTypeSpecified
        {
            get
            {
                return this.configTypeFieldSpecified;
            }
            set
            {
                this.configTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("protocolChoice", DataType="token")]
        public string[] protocolChoice
        {
            get
            {
                return this.protocolChoiceField;
            }
            set
            {
                this.protocolChoiceField = value;
            }
        }

        /// <remarks/>
        public bool isIpAddressOptional
        {
            get
            {
                return this.isIpAddressOptionalField;
            }
            set
            {
                this.isIpAddressOptionalField = value;
            }
        }

        /// <remarks/>
        public bool useDomain
        {
            get
            {
                return this.useDomainField;
            }
            set
            {
                this.useDomainField = value;
            }
        }

        /// <remarks/>
        public bool isMobilityManagerDevice
        {
            get
            {
                return this.isMobilityManagerDeviceField;
            }
            set
            {
                this.isMobilityManagerDeviceField = value;
            }
        }

        /// <remarks/>
        public DeviceTypeConfigurationOptionType deviceConfigurationOption
        {
            get
            {
                return this.deviceConfigurationOptionField;
            }
            set
            {
                this.deviceConfigurationOptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceConfigurationOptionSpecified
        {
            get
            {
                return this.deviceConfigurationOptionFieldSpecified;
            }
            set
            {
                this.deviceConfigurationOptionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool staticLineOrdering
        {
            get
            {
                return this.staticLineOrderingField;
            }
            set
            {
                this.staticLineOrderingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool staticLineOrderingSpecified
        {
            get
            {
                return this.staticLineOrderingFieldSpecified;
            }
            set
            {
                this.staticLineOrderingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int numberOfPorts
        {
            get
            {
                return this.numberOfPortsField;
            }
            set
            {
                this.numberOfPortsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfPortsSpecified
        {
            get
            {
                return this.numberOfPortsFieldSpecified;
            }
            set
            {
                this.numberOfPortsFieldSpecified = value;
            }
        }
    }
}
