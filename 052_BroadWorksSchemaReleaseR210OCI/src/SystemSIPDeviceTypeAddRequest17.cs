using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeAddRequest17 : OCIRequest {
        
        private string deviceTypeField;
        
        private UnboundedPositiveInt numberOfPortsField;
        
        private SignalingAddressType profileField;
        
        private bool registrationCapableField;
        
        private bool isConferenceDeviceField;
        
        private bool isMobilityManagerDeviceField;
        
        private bool isMusicOnHoldDeviceField;
        
        private bool rFC3264HoldField;
        
        private bool isTrustedField;
        
        private bool e164CapableField;
        
        private bool routeAdvanceField;
        
        private bool forwardingOverrideField;
        
        private bool wirelessIntegrationField;
        
        private string webBasedConfigURLField;
        
        private bool isVideoCapableField;
        
        private bool pBXIntegrationField;
        
        private bool staticRegistrationCapableField;
        
        private CPEDeviceOptions16sp1 cpeDeviceOptionsField;
        
        private EarlyMediaSupportType earlyMediaSupportField;
        
        private bool authenticateReferField;
        
        private bool autoConfigSoftClientField;
        
        private AuthenticationMode authenticationModeField;
        
        private bool requiresBroadWorksDigitCollectionField;
        
        private bool requiresBroadWorksCallWaitingToneField;
        
        private bool requiresMWISubscriptionField;
        
        private bool useHistoryInfoHeaderOnAccessSideField;
        
        private bool adviceOfChargeCapableField;
        
        private AccessDeviceResetEvent resetEventField;

        private bool resetEventFieldSpecified;

        private bool supportCallCenterMIMETypeField;
        
        private TrunkMode trunkModeField;
        
        private bool addPCalledPartyIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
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
        
        public SignalingAddressType profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        public bool registrationCapable {
            get {
                return this.registrationCapableField;
            }
            set {
                this.registrationCapableField = value;
            }
        }
        
        public bool isConferenceDevice {
            get {
                return this.isConferenceDeviceField;
            }
            set {
                this.isConferenceDeviceField = value;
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
        
        public bool isMusicOnHoldDevice {
            get {
                return this.isMusicOnHoldDeviceField;
            }
            set {
                this.isMusicOnHoldDeviceField = value;
            }
        }
        
        public bool RFC3264Hold {
            get {
                return this.rFC3264HoldField;
            }
            set {
                this.rFC3264HoldField = value;
            }
        }
        
        public bool isTrusted {
            get {
                return this.isTrustedField;
            }
            set {
                this.isTrustedField = value;
            }
        }
        
        public bool E164Capable {
            get {
                return this.e164CapableField;
            }
            set {
                this.e164CapableField = value;
            }
        }
        
        public bool routeAdvance {
            get {
                return this.routeAdvanceField;
            }
            set {
                this.routeAdvanceField = value;
            }
        }
        
        public bool forwardingOverride {
            get {
                return this.forwardingOverrideField;
            }
            set {
                this.forwardingOverrideField = value;
            }
        }
        
        public bool wirelessIntegration {
            get {
                return this.wirelessIntegrationField;
            }
            set {
                this.wirelessIntegrationField = value;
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
        
        public bool isVideoCapable {
            get {
                return this.isVideoCapableField;
            }
            set {
                this.isVideoCapableField = value;
            }
        }
        
        public bool PBXIntegration {
            get {
                return this.pBXIntegrationField;
            }
            set {
                this.pBXIntegrationField = value;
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
        
        public CPEDeviceOptions16sp1 cpeDeviceOptions {
            get {
                return this.cpeDeviceOptionsField;
            }
            set {
                this.cpeDeviceOptionsField = value;
            }
        }
        
        public EarlyMediaSupportType earlyMediaSupport {
            get {
                return this.earlyMediaSupportField;
            }
            set {
                this.earlyMediaSupportField = value;
            }
        }
        
        public bool authenticateRefer {
            get {
                return this.authenticateReferField;
            }
            set {
                this.authenticateReferField = value;
            }
        }
        
        public bool autoConfigSoftClient {
            get {
                return this.autoConfigSoftClientField;
            }
            set {
                this.autoConfigSoftClientField = value;
            }
        }
        
        public AuthenticationMode authenticationMode {
            get {
                return this.authenticationModeField;
            }
            set {
                this.authenticationModeField = value;
            }
        }
        
        public bool requiresBroadWorksDigitCollection {
            get {
                return this.requiresBroadWorksDigitCollectionField;
            }
            set {
                this.requiresBroadWorksDigitCollectionField = value;
            }
        }
        
        public bool requiresBroadWorksCallWaitingTone {
            get {
                return this.requiresBroadWorksCallWaitingToneField;
            }
            set {
                this.requiresBroadWorksCallWaitingToneField = value;
            }
        }
        
        public bool requiresMWISubscription {
            get {
                return this.requiresMWISubscriptionField;
            }
            set {
                this.requiresMWISubscriptionField = value;
            }
        }
        
        public bool useHistoryInfoHeaderOnAccessSide {
            get {
                return this.useHistoryInfoHeaderOnAccessSideField;
            }
            set {
                this.useHistoryInfoHeaderOnAccessSideField = value;
            }
        }
        
        public bool adviceOfChargeCapable {
            get {
                return this.adviceOfChargeCapableField;
            }
            set {
                this.adviceOfChargeCapableField = value;
            }
        }
        
        public AccessDeviceResetEvent resetEvent {
            get {
                return this.resetEventField;
            }
            set {
                this.resetEventField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resetEventSpecified {
            get {
                return this.resetEventFieldSpecified;
            }
            set {
                this.resetEventFieldSpecified = value;
            }
        }

        public bool supportCallCenterMIMEType {
            get {
                return this.supportCallCenterMIMETypeField;
            }
            set {
                this.supportCallCenterMIMETypeField = value;
            }
        }
        
        public TrunkMode trunkMode {
            get {
                return this.trunkModeField;
            }
            set {
                this.trunkModeField = value;
            }
        }
        
        public bool addPCalledPartyId {
            get {
                return this.addPCalledPartyIdField;
            }
            set {
                this.addPCalledPartyIdField = value;
            }
        }
    }
}
