namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderAccessDeviceModifyRequest14 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string deviceNameField;
        
        private string protocolField;
        
        private string netAddressField;
        
        private System.Nullable<int> portField;
        private bool portFieldSpecified;
        
        private string outboundProxyServerNetAddressField;
        
        private string stunServerNetAddressField;
        
        private string macAddressField;
        
        private string serialNumberField;
        
        private string descriptionField;
        
        private string physicalLocationField;
        
        private TransportProtocol transportProtocolField;
        private bool transportProtocolFieldSpecified;
        
        private string mobilityManagerProvisioningURLField;
        
        private string mobilityManagerProvisioningUserNameField;
        
        private string mobilityManagerProvisioningPasswordField;
        
        private System.Nullable<int> mobilityManagerDefaultOriginatingServiceKeyField;
        private bool mobilityManagerDefaultOriginatingServiceKeyFieldSpecified;
        
        private System.Nullable<int> mobilityManagerDefaultTerminatingServiceKeyField;
        private bool mobilityManagerDefaultTerminatingServiceKeyFieldSpecified;
        
        private bool useCustomUserNamePasswordField;
        private bool useCustomUserNamePasswordFieldSpecified;
        
        private DeviceManagementUserNamePassword16 accessDeviceCredentialsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> port {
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string outboundProxyServerNetAddress {
            get {
                return this.outboundProxyServerNetAddressField;
            }
            set {
                this.outboundProxyServerNetAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string stunServerNetAddress {
            get {
                return this.stunServerNetAddressField;
            }
            set {
                this.stunServerNetAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string macAddress {
            get {
                return this.macAddressField;
            }
            set {
                this.macAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilityManagerProvisioningURL {
            get {
                return this.mobilityManagerProvisioningURLField;
            }
            set {
                this.mobilityManagerProvisioningURLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilityManagerProvisioningUserName {
            get {
                return this.mobilityManagerProvisioningUserNameField;
            }
            set {
                this.mobilityManagerProvisioningUserNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilityManagerProvisioningPassword {
            get {
                return this.mobilityManagerProvisioningPasswordField;
            }
            set {
                this.mobilityManagerProvisioningPasswordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> mobilityManagerDefaultOriginatingServiceKey {
            get {
                return this.mobilityManagerDefaultOriginatingServiceKeyField;
            }
            set {
                this.mobilityManagerDefaultOriginatingServiceKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobilityManagerDefaultOriginatingServiceKeySpecified {
            get {
                return this.mobilityManagerDefaultOriginatingServiceKeyFieldSpecified;
            }
            set {
                this.mobilityManagerDefaultOriginatingServiceKeyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> mobilityManagerDefaultTerminatingServiceKey {
            get {
                return this.mobilityManagerDefaultTerminatingServiceKeyField;
            }
            set {
                this.mobilityManagerDefaultTerminatingServiceKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobilityManagerDefaultTerminatingServiceKeySpecified {
            get {
                return this.mobilityManagerDefaultTerminatingServiceKeyFieldSpecified;
            }
            set {
                this.mobilityManagerDefaultTerminatingServiceKeyFieldSpecified = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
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
