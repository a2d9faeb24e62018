using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeGetResponse20 : OCIDataResponse {
        
        private bool isObsoleteField;

        private UnboundedPositiveInt numberOfPortsField;

        private SignalingAddressType profileField;

        private bool registrationCapableField;

        private bool isConferenceDeviceField;

        private bool isMobilityManagerDeviceField;

        private bool isMusicOnHoldDeviceField;

        private HoldNormalizationMode holdNormalizationField;

        private HoldAnnouncementMethodMode holdAnnouncementMethodField;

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
        
        private bool supportRFC3398Field;
        
        private bool staticLineOrderingField;

        private bool supportClientSessionInfoField;

        private bool supportCallInfoConferenceSubscriptionURIField;
        
        private bool supportRemotePartyInfoField;

        private bool supportVisualDeviceManagementField;

        private bool bypassMediaTreatmentField;

        public bool isObsolete {
            get {
                return this.isObsoleteField;
            }
            set {
                this.isObsoleteField = value;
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
        
        public HoldNormalizationMode holdNormalization {
            get {
                return this.holdNormalizationField;
            }
            set {
                this.holdNormalizationField = value;
            }
        }
        
        public HoldAnnouncementMethodMode holdAnnouncementMethod {
            get {
                return this.holdAnnouncementMethodField;
            }
            set {
                this.holdAnnouncementMethodField = value;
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
        
        public CPEDeviceOptionsRead16sp1 cpeDeviceOptions {
            get {
                return this.cpeDeviceOptionsField;
            }
            set {
                this.cpeDeviceOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("protocolChoice", DataType="token")]
        public string[] protocolChoice {
            get {
                return this.protocolChoiceField;
            }
            set {
                this.protocolChoiceField = value;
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
        
        public bool supportIdentityInUpdateAndReInvite {
            get {
                return this.supportIdentityInUpdateAndReInviteField;
            }
            set {
                this.supportIdentityInUpdateAndReInviteField = value;
            }
        }
        
        public UnscreenedPresentationIdentityPolicy unscreenedPresentationIdentityPolicy {
            get {
                return this.unscreenedPresentationIdentityPolicyField;
            }
            set {
                this.unscreenedPresentationIdentityPolicyField = value;
            }
        }
        
        public bool enable3G4GContinuity {
            get {
                return this.enable3G4GContinuityField;
            }
            set {
                this.enable3G4GContinuityField = value;
            }
        }
        
        public bool supportEmergencyDisconnectControl {
            get {
                return this.supportEmergencyDisconnectControlField;
            }
            set {
                this.supportEmergencyDisconnectControlField = value;
            }
        }
        
        public DeviceTypeConfigurationOptionType deviceTypeConfigurationOption {
            get {
                return this.deviceTypeConfigurationOptionField;
            }
            set {
                this.deviceTypeConfigurationOptionField = value;
            }
        }
        
        public bool supportRFC3398 {
            get {
                return this.supportRFC3398Field;
            }
            set {
                this.supportRFC3398Field = value;
            }
        }
        
        public bool staticLineOrdering {
            get {
                return this.staticLineOrderingField;
            }
            set {
                this.staticLineOrderingField = value;
            }
        }

        public bool supportClientSessionInfo {
            get {
                return this.supportClientSessionInfoField;
            }
            set {
                this.supportClientSessionInfoField = value;
            }
        }
        
        public bool supportCallInfoConferenceSubscriptionURI {
            get {
                return this.supportCallInfoConferenceSubscriptionURIField;
            }
            set {
                this.supportCallInfoConferenceSubscriptionURIField = value;
            }
        }
        
        public bool supportRemotePartyInfo {
            get {
                return this.supportRemotePartyInfoField;
            }
            set {
                this.supportRemotePartyInfoField = value;
            }
        }
        
        public bool supportVisualDeviceManagement {
            get {
                return this.supportVisualDeviceManagementField;
            }
            set {
                this.supportVisualDeviceManagementField = value;
            }
        }
        
        public bool bypassMediaTreatment {
            get {
                return this.bypassMediaTreatmentField;
            }
            set {
                this.bypassMediaTreatmentField = value;
            }
        }
    }
}
