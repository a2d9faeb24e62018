namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeGetResponse18 : OCIDataResponse {
        
        private bool isObsoleteField;
        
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
        
        private CPEDeviceOptionsRead16sp1 cpeDeviceOptionsField;
        
        private string[] protocolChoiceField;
        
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
        
        private bool supportIdentityInUpdateAndReInviteField;
        
        private UnscreenedPresentationIdentityPolicy unscreenedPresentationIdentityPolicyField;
        
        private bool enable3G4GContinuityField;
        
        private bool supportEmergencyDisconnectControlField;
        
        private DeviceTypeConfigurationOptionType deviceTypeConfigurationOptionField;

        /// <remarks/>
        public bool isObsolete {
            get {
                return this.isObsoleteField;
            }
            set {
                this.isObsoleteField = value;
            }
        }
        
        /// <remarks/>
        public UnboundedPositiveInt numberOfPorts {
            get {
                return this.numberOfPortsField;
            }
            set {
                this.numberOfPortsField = value;
            }
        }
        
        /// <remarks/>
        public SignalingAddressType profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        /// <remarks/>
        public bool registrationCapable {
            get {
                return this.registrationCapableField;
            }
            set {
                this.registrationCapableField = value;
            }
        }
        
        /// <remarks/>
        public bool isConferenceDevice {
            get {
                return this.isConferenceDeviceField;
            }
            set {
                this.isConferenceDeviceField = value;
            }
        }
        
        /// <remarks/>
        public bool isMobilityManagerDevice {
            get {
                return this.isMobilityManagerDeviceField;
            }
            set {
                this.isMobilityManagerDeviceField = value;
            }
        }
        
        /// <remarks/>
        public bool isMusicOnHoldDevice {
            get {
                return this.isMusicOnHoldDeviceField;
            }
            set {
                this.isMusicOnHoldDeviceField = value;
            }
        }
        
        /// <remarks/>
        public bool RFC3264Hold {
            get {
                return this.rFC3264HoldField;
            }
            set {
                this.rFC3264HoldField = value;
            }
        }
        
        /// <remarks/>
        public bool isTrusted {
            get {
                return this.isTrustedField;
            }
            set {
                this.isTrustedField = value;
            }
        }
        
        /// <remarks/>
        public bool E164Capable {
            get {
                return this.e164CapableField;
            }
            set {
                this.e164CapableField = value;
            }
        }
        
        /// <remarks/>
        public bool routeAdvance {
            get {
                return this.routeAdvanceField;
            }
            set {
                this.routeAdvanceField = value;
            }
        }
        
        /// <remarks/>
        public bool forwardingOverride {
            get {
                return this.forwardingOverrideField;
            }
            set {
                this.forwardingOverrideField = value;
            }
        }
        
        /// <remarks/>
        public bool wirelessIntegration {
            get {
                return this.wirelessIntegrationField;
            }
            set {
                this.wirelessIntegrationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string webBasedConfigURL {
            get {
                return this.webBasedConfigURLField;
            }
            set {
                this.webBasedConfigURLField = value;
            }
        }
        
        /// <remarks/>
        public bool isVideoCapable {
            get {
                return this.isVideoCapableField;
            }
            set {
                this.isVideoCapableField = value;
            }
        }
        
        /// <remarks/>
        public bool PBXIntegration {
            get {
                return this.pBXIntegrationField;
            }
            set {
                this.pBXIntegrationField = value;
            }
        }
        
        /// <remarks/>
        public bool staticRegistrationCapable {
            get {
                return this.staticRegistrationCapableField;
            }
            set {
                this.staticRegistrationCapableField = value;
            }
        }
        
        /// <remarks/>
        public CPEDeviceOptionsRead16sp1 cpeDeviceOptions {
            get {
                return this.cpeDeviceOptionsField;
            }
            set {
                this.cpeDeviceOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("protocolChoice", DataType="token")]
        public string[] protocolChoice {
            get {
                return this.protocolChoiceField;
            }
            set {
                this.protocolChoiceField = value;
            }
        }

        /// <remarks/>
        public EarlyMediaSupportType earlyMediaSupport {
            get {
                return this.earlyMediaSupportField;
            }
            set {
                this.earlyMediaSupportField = value;
            }
        }
        
        /// <remarks/>
        public bool authenticateRefer {
            get {
                return this.authenticateReferField;
            }
            set {
                this.authenticateReferField = value;
            }
        }
        
        /// <remarks/>
        public bool autoConfigSoftClient {
            get {
                return this.autoConfigSoftClientField;
            }
            set {
                this.autoConfigSoftClientField = value;
            }
        }
        
        /// <remarks/>
        public AuthenticationMode authenticationMode {
            get {
                return this.authenticationModeField;
            }
            set {
                this.authenticationModeField = value;
            }
        }
        
        /// <remarks/>
        public bool requiresBroadWorksDigitCollection {
            get {
                return this.requiresBroadWorksDigitCollectionField;
            }
            set {
                this.requiresBroadWorksDigitCollectionField = value;
            }
        }
        
        /// <remarks/>
        public bool requiresBroadWorksCallWaitingTone {
            get {
                return this.requiresBroadWorksCallWaitingToneField;
            }
            set {
                this.requiresBroadWorksCallWaitingToneField = value;
            }
        }
        
        /// <remarks/>
        public bool requiresMWISubscription {
            get {
                return this.requiresMWISubscriptionField;
            }
            set {
                this.requiresMWISubscriptionField = value;
            }
        }
        
        /// <remarks/>
        public bool useHistoryInfoHeaderOnAccessSide {
            get {
                return this.useHistoryInfoHeaderOnAccessSideField;
            }
            set {
                this.useHistoryInfoHeaderOnAccessSideField = value;
            }
        }
        
        /// <remarks/>
        public bool adviceOfChargeCapable {
            get {
                return this.adviceOfChargeCapableField;
            }
            set {
                this.adviceOfChargeCapableField = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceResetEvent resetEvent {
            get {
                return this.resetEventField;
            }
            set {
                this.resetEventField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resetEventSpecified {
            get {
                return this.resetEventFieldSpecified;
            }
            set {
                this.resetEventFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool supportCallCenterMIMEType {
            get {
                return this.supportCallCenterMIMETypeField;
            }
            set {
                this.supportCallCenterMIMETypeField = value;
            }
        }
        
        /// <remarks/>
        public TrunkMode trunkMode {
            get {
                return this.trunkModeField;
            }
            set {
                this.trunkModeField = value;
            }
        }
        
        /// <remarks/>
        public bool addPCalledPartyId {
            get {
                return this.addPCalledPartyIdField;
            }
            set {
                this.addPCalledPartyIdField = value;
            }
        }
        
        /// <remarks/>
        public bool supportIdentityInUpdateAndReInvite {
            get {
                return this.supportIdentityInUpdateAndReInviteField;
            }
            set {
                this.supportIdentityInUpdateAndReInviteField = value;
            }
        }
        
        /// <remarks/>
        public UnscreenedPresentationIdentityPolicy unscreenedPresentationIdentityPolicy {
            get {
                return this.unscreenedPresentationIdentityPolicyField;
            }
            set {
                this.unscreenedPresentationIdentityPolicyField = value;
            }
        }

        /// <remarks/>
        public bool enable3G4GContinuity {
            get {
                return this.enable3G4GContinuityField;
            }
            set {
                this.enable3G4GContinuityField = value;
            }
        }

        /// <remarks/>
        public bool supportEmergencyDisconnectControl {
            get {
                return this.supportEmergencyDisconnectControlField;
            }
            set {
                this.supportEmergencyDisconnectControlField = value;
            }
        }

        /// <remarks/>
        public DeviceTypeConfigurationOptionType deviceTypeConfigurationOption {
            get {
                return this.deviceTypeConfigurationOptionField;
            }
            set {
                this.deviceTypeConfigurationOptionField = value;
            }
        }
    }
}
