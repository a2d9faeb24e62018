namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeGetResponse14sp1 : OCIDataResponse
    {
        private bool isObsoleteField;

        private UnboundedPositiveInt numberOfPortsField;

        private SignalingAddressType profileField;

        private bool registrationCapableField;

        private bool isConferenceDeviceField;

        private bool isMusicOnHoldDeviceField;

        private bool authenticationOverrideField;

        private bool rFC3264HoldField;

        private bool isTrustedField;

        private bool e164CapableField;

        private bool routeAdvanceField;

        private bool forwardingOverrideField;

        private bool wirelessIntegrationField;

        private string webBasedConfigURLField;

        private bool isVideoCapableField;

        private bool pBXIntegrationField;

        private bool useBusinessTrunkingContactField;

        private bool staticRegistrationCapableField;

        private CPEDeviceOptions cpeDeviceOptionsField;

        private string[] protocolChoiceField;

        private EarlyMediaSupportType earlyMediaSupportField;

        public bool isObsolete
        {
            get
            {
                return this.isObsoleteField;
            }
            set
            {
                this.isObsoleteField = value;
            }
        }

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

        public bool registrationCapable
        {
            get
            {
                return this.registrationCapableField;
            }
            set
            {
                this.registrationCapableField = value;
            }
        }

        public bool isConferenceDevice
        {
            get
            {
                return this.isConferenceDeviceField;
            }
            set
            {
                this.isConferenceDeviceField = value;
            }
        }

        public bool isMusicOnHoldDevice
        {
            get
            {
                return this.isMusicOnHoldDeviceField;
            }
            set
            {
                this.isMusicOnHoldDeviceField = value;
            }
        }

        public bool authenticationOverride
        {
            get
            {
                return this.authenticationOverrideField;
            }
            set
            {
                this.authenticationOverrideField = value;
            }
        }

        public bool RFC3264Hold
        {
            get
            {
                return this.rFC3264HoldField;
            }
            set
            {
                this.rFC3264HoldField = value;
            }
        }

        public bool isTrusted
        {
            get
            {
                return this.isTrustedField;
            }
            set
            {
                this.isTrustedField = value;
            }
        }

        public bool E164Capable
        {
            get
            {
                return this.e164CapableField;
            }
            set
            {
                this.e164CapableField = value;
            }
        }

        public bool routeAdvance
        {
            get
            {
                return this.routeAdvanceField;
            }
            set
            {
                this.routeAdvanceField = value;
            }
        }

        public bool forwardingOverride
        {
            get
            {
                return this.forwardingOverrideField;
            }
            set
            {
                this.forwardingOverrideField = value;
            }
        }

        public bool wirelessIntegration
        {
            get
            {
                return this.wirelessIntegrationField;
            }
            set
            {
                this.wirelessIntegrationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string webBasedConfigURL
        {
            get
            {
                return this.webBasedConfigURLField;
            }
            set
            {
                this.webBasedConfigURLField = value;
            }
        }

        public bool isVideoCapable
        {
            get
            {
                return this.isVideoCapableField;
            }
            set
            {
                this.isVideoCapableField = value;
            }
        }

        public bool PBXIntegration
        {
            get
            {
                return this.pBXIntegrationField;
            }
            set
            {
                this.pBXIntegrationField = value;
            }
        }

        public bool useBusinessTrunkingContact
        {
            get
            {
                return this.useBusinessTrunkingContactField;
            }
            set
            {
                this.useBusinessTrunkingContactField = value;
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

        public CPEDeviceOptions cpeDeviceOptions
        {
            get
            {
                return this.cpeDeviceOptionsField;
            }
            set
            {
                this.cpeDeviceOptionsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("protocolChoice", DataType = "token")]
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

        public EarlyMediaSupportType earlyMediaSupport
        {
            get
            {
                return this.earlyMediaSupportField;
            }
            set
            {
                this.earlyMediaSupportField = value;
            }
        }
    }
}
