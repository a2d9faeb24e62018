namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDeviceTypeGetAvailableListResponse : OCIDataResponse
    {
        private string[] deviceTypeField;
        private SystemDeviceTypeGetAvailableListResponseTypeInfo[] typeInfoField;
        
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
        public SystemDeviceTypeGetAvailableListResponseTypeInfo[] typeInfo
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
    public class SystemDeviceTypeGetAvailableListResponseTypeInfo
    {
        private SignalingAddressType profileField;
        private bool staticRegistrationCapableField;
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
