namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CombinedAccessDeviceMultipleIdentityEndpointAdd {
        
        private AccessDevice accessDeviceField;
        
        private string linePortField;
        
        private string privateIdentityField;
        
        private string contactField;
        
        private int portNumberField;
        
        private bool portNumberFieldSpecified;
        
        private string deviceTypeField;
        
        private string protocolField;
        
        private string netAddressField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string outboundProxyServerNetAddressField;
        
        private string stunServerNetAddressField;
        
        private string macAddressField;
        
        private string serialNumberField;
        
        private string descriptionField;
        
        private string physicalLocationField;
        
        private TransportProtocol transportProtocolField;
        
        private bool transportProtocolFieldSpecified;
        
        private bool useCustomUserNamePasswordField;
        
        private bool useCustomUserNamePasswordFieldSpecified;
        
        private DeviceManagementUserNamePassword16 accessDeviceCredentialsField;
        
        /// <remarks/>
        public AccessDevice accessDevice {
            get {
                return this.accessDeviceField;
            }
            set {
                this.accessDeviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string linePort {
            get {
                return this.linePortField;
            }
            set {
                this.linePortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string privateIdentity {
            get {
                return this.privateIdentityField;
            }
            set {
                this.privateIdentityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        /// <remarks/>
        public int portNumber {
            get {
                return this.portNumberField;
            }
            set {
                this.portNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portNumberSpecified {
            get {
                return this.portNumberFieldSpecified;
            }
            set {
                this.portNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
        
        /// <remarks/>
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string outboundProxyServerNetAddress {
            get {
                return this.outboundProxyServerNetAddressField;
            }
            set {
                this.outboundProxyServerNetAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string stunServerNetAddress {
            get {
                return this.stunServerNetAddressField;
            }
            set {
                this.stunServerNetAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string macAddress {
            get {
                return this.macAddressField;
            }
            set {
                this.macAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string physicalLocation {
            get {
                return this.physicalLocationField;
            }
            set {
                this.physicalLocationField = value;
            }
        }
        
        /// <remarks/>
        public TransportProtocol transportProtocol {
            get {
                return this.transportProtocolField;
            }
            set {
                this.transportProtocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transportProtocolSpecified {
            get {
                return this.transportProtocolFieldSpecified;
            }
            set {
                this.transportProtocolFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useCustomUserNamePassword {
            get {
                return this.useCustomUserNamePasswordField;
            }
            set {
                this.useCustomUserNamePasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useCustomUserNamePasswordSpecified {
            get {
                return this.useCustomUserNamePasswordFieldSpecified;
            }
            set {
                this.useCustomUserNamePasswordFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementUserNamePassword16 accessDeviceCredentials {
            get {
                return this.accessDeviceCredentialsField;
            }
            set {
                this.accessDeviceCredentialsField = value;
            }
        }
    }
}
