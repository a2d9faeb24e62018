using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderAccessDeviceGetResponse14sp3 : OCIDataResponse {
        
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

        private string physicalLocationField;

        private TransportProtocol transportProtocolField;

        private bool transportProtocolFieldSpecified;

        private string mobilityManagerProvisioningURLField;

        private string mobilityManagerProvisioningUserNameField;

        private int mobilityManagerDefaultOriginatingServiceKeyField;

        private bool mobilityManagerDefaultOriginatingServiceKeyFieldSpecified;

        private int mobilityManagerDefaultTerminatingServiceKeyField;

        private bool mobilityManagerDefaultTerminatingServiceKeyFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }

        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string outboundProxyServerNetAddress {
            get {
                return this.outboundProxyServerNetAddressField;
            }
            set {
                this.outboundProxyServerNetAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string stunServerNetAddress {
            get {
                return this.stunServerNetAddressField;
            }
            set {
                this.stunServerNetAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string macAddress {
            get {
                return this.macAddressField;
            }
            set {
                this.macAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        public UnboundedPositiveInt numberOfPorts {
            get {
                return this.numberOfPortsField;
            }
            set {
                this.numberOfPortsField = value;
            }
        }
        
        public int numberOfAssignedPorts {
            get {
                return this.numberOfAssignedPortsField;
            }
            set {
                this.numberOfAssignedPortsField = value;
            }
        }

        public AccessDeviceStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string physicalLocation {
            get {
                return this.physicalLocationField;
            }
            set {
                this.physicalLocationField = value;
            }
        }

        public TransportProtocol transportProtocol {
            get {
                return this.transportProtocolField;
            }
            set {
                this.transportProtocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transportProtocolSpecified {
            get {
                return this.transportProtocolFieldSpecified;
            }
            set {
                this.transportProtocolFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilityManagerProvisioningURL {
            get {
                return this.mobilityManagerProvisioningURLField;
            }
            set {
                this.mobilityManagerProvisioningURLField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilityManagerProvisioningUserName {
            get {
                return this.mobilityManagerProvisioningUserNameField;
            }
            set {
                this.mobilityManagerProvisioningUserNameField = value;
            }
        }

        public int mobilityManagerDefaultOriginatingServiceKey {
            get {
                return this.mobilityManagerDefaultOriginatingServiceKeyField;
            }
            set {
                this.mobilityManagerDefaultOriginatingServiceKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobilityManagerDefaultOriginatingServiceKeySpecified {
            get {
                return this.mobilityManagerDefaultOriginatingServiceKeyFieldSpecified;
            }
            set {
                this.mobilityManagerDefaultOriginatingServiceKeyFieldSpecified = value;
            }
        }

        public int mobilityManagerDefaultTerminatingServiceKey {
            get {
                return this.mobilityManagerDefaultTerminatingServiceKeyField;
            }
            set {
                this.mobilityManagerDefaultTerminatingServiceKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobilityManagerDefaultTerminatingServiceKeySpecified {
            get {
                return this.mobilityManagerDefaultTerminatingServiceKeyFieldSpecified;
            }
            set {
                this.mobilityManagerDefaultTerminatingServiceKeyFieldSpecified = value;
            }
        }
    }
}
