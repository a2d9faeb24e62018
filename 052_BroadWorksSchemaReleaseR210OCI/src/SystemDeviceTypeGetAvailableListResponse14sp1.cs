namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDeviceTypeGetAvailableListResponse14sp1 : OCIDataResponse
    {
        private string[] deviceTypeField;
        private SystemDeviceTypeGetAvailableListResponse14sp1TypeInfo[] typeInfoField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("typeInfo")]
        public SystemDeviceTypeGetAvailableListResponse14sp1TypeInfo[] typeInfo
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
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class SystemDeviceTypeGetAvailableListResponse14sp1TypeInfo
    {
        private SignalingAddressType profileField;
        private bool staticRegistrationCapableField;
        private AccessDeviceEnhancedConfigurationType14 configTypeField;
        private bool configTypeFieldSpecified;
        private string[] protocolChoiceField;
        private bool isIpAddressOptionalField;
        private bool useDomainField;
        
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
    }
}
