using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAccessDeviceGetResponse14sp3 : OCIDataResponse
    {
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
        private UnboundedPositiveInt numberOfPortsField;
        private int numberOfAssignedPortsField;
        private AccessDeviceStatus statusField;
        private AccessDeviceEnhancedConfigurationMode configurationModeField;
        private bool configurationModeFieldSpecified;
        private string configurationFileNameField;
        private string physicalLocationField;
        private TransportProtocol transportProtocolField;
        private bool transportProtocolFieldSpecified;
        private string mobilityManagerProvisioningURLField;
        private string mobilityManagerProvisioningUserNameField;
        private int mobilityManagerDefaultOriginatingServiceKeyField;
        private bool mobilityManagerDefaultOriginatingServiceKeyFieldSpecified;
        private int mobilityManagerDefaultTerminatingServiceKeyField;
        private bool mobilityManagerDefaultTerminatingServiceKeyFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string protocol
        {
            get
            {
                return this.protocolField;
            }
            set
            {
                this.protocolField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress
        {
            get
            {
                return this.netAddressField;
            }
            set
            {
                this.netAddressField = value;
            }
        }

        /// <remarks/>
        public int port
        {
            get
            {
                return this.portField;
            }
            set
            {
                this.portField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified
        {
            get
            {
                return this.portFieldSpecified;
            }
            set
            {
                this.portFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string outboundProxyServerNetAddress
        {
            get
            {
                return this.outboundProxyServerNetAddressField;
            }
            set
            {
                this.outboundProxyServerNetAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string stunServerNetAddress
        {
            get
            {
                return this.stunServerNetAddressField;
            }
            set
            {
                this.stunServerNetAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string macAddress
        {
            get
            {
                return this.macAddressField;
            }
            set
            {
                this.macAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serialNumber
        {
            get
            {
                return this.serialNumberField;
            }
            set
            {
                this.serialNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public UnboundedPositiveInt numberOfPorts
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
        public int numberOfAssignedPorts
        {
            get
            {
                return this.numberOfAssignedPortsField;
            }
            set
            {
                this.numberOfAssignedPortsField = value;
            }
        }

        /// <remarks/>
        public AccessDeviceStatus status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
        public AccessDeviceEnhancedConfigurationMode configurationMode
        {
            get
            {
                return this.configurationModeField;
            }
            set
            {
                this.configurationModeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool configurationModeSpecified
        {
            get
            {
                return this.configurationModeFieldSpecified;
            }
            set
            {
                this.configurationModeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string configurationFileName
        {
            get
            {
                return this.configurationFileNameField;
            }
            set
            {
                this.configurationFileNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string physicalLocation
        {
            get
            {
                return this.physicalLocationField;
            }
            set
            {
                this.physicalLocationField = value;
            }
        }

        /// <remarks/>
        public TransportProtocol transportProtocol
        {
            get
            {
                return this.transportProtocolField;
            }
            set
            {
                this.transportProtocolField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transportProtocolSpecified
        {
            get
            {
                return this.transportProtocolFieldSpecified;
            }
            set
            {
                this.transportProtocolFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilityManagerProvisioningURL
        {
            get
            {
                return this.mobilityManagerProvisioningURLField;
            }
            set
            {
                this.mobilityManagerProvisioningURLField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilityManagerProvisioningUserName
        {
            get
            {
                return this.mobilityManagerProvisioningUserNameField;
            }
            set
            {
                this.mobilityManagerProvisioningUserNameField = value;
            }
        }

        /// <remarks/>
        public int mobilityManagerDefaultOriginatingServiceKey
        {
            get
            {
                return this.mobilityManagerDefaultOriginatingServiceKeyField;
            }
            set
            {
                this.mobilityManagerDefaultOriginatingServiceKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobilityManagerDefaultOriginatingServiceKeySpecified
        {
            get
            {
                return this.mobilityManagerDefaultOriginatingServiceKeyFieldSpecified;
            }
            set
            {
                this.mobilityManagerDefaultOriginatingServiceKeyFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int mobilityManagerDefaultTerminatingServiceKey
        {
            get
            {
                return this.mobilityManagerDefaultTerminatingServiceKeyField;
            }
            set
            {
                this.mobilityManagerDefaultTerminatingServiceKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobilityManagerDefaultTerminatingServiceKeySpecified
        {
            get
            {
                return this.mobilityManagerDefaultTerminatingServiceKeyFieldSpecified;
            }
            set
            {
                this.mobilityManagerDefaultTerminatingServiceKeyFieldSpecified = value;
            }
        }
    }
}
