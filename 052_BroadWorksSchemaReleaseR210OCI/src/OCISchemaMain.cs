namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeModifyRequest18sp1 : OCIRequest {
        
        private string deviceTypeField;
        
        private bool isObsoleteField;
        
        private bool isObsoleteFieldSpecified;
        
        private bool registrationCapableField;
        
        private bool registrationCapableFieldSpecified;
        
        private HoldNormalizationMode holdNormalizationField;
        
        private bool holdNormalizationFieldSpecified;
        
        private HoldAnnouncementMethodMode holdAnnouncementMethodField;
        
        private bool holdAnnouncementMethodFieldSpecified;
        
        private bool isTrustedField;
        
        private bool isTrustedFieldSpecified;
        
        private bool e164CapableField;
        
        private bool e164CapableFieldSpecified;
        
        private bool routeAdvanceField;
        
        private bool routeAdvanceFieldSpecified;
        
        private bool forwardingOverrideField;
        
        private bool forwardingOverrideFieldSpecified;
        
        private bool wirelessIntegrationField;
        
        private bool wirelessIntegrationFieldSpecified;
        
        private string webBasedConfigURLField;
        
        private bool isVideoCapableField;
        
        private bool isVideoCapableFieldSpecified;
        
        private bool pBXIntegrationField;
        
        private bool pBXIntegrationFieldSpecified;
        
        private bool staticRegistrationCapableField;
        
        private bool staticRegistrationCapableFieldSpecified;
        
        private CPEDeviceModifyOptions16sp1 cpeDeviceOptionsField;
        
        private EarlyMediaSupportType earlyMediaSupportField;
        
        private bool earlyMediaSupportFieldSpecified;
        
        private bool authenticateReferField;
        
        private bool authenticateReferFieldSpecified;
        
        private bool autoConfigSoftClientField;
        
        private bool autoConfigSoftClientFieldSpecified;
        
        private AuthenticationMode authenticationModeField;
        
        private bool authenticationModeFieldSpecified;
        
        private bool requiresBroadWorksDigitCollectionField;
        
        private bool requiresBroadWorksDigitCollectionFieldSpecified;
        
        private bool requiresBroadWorksCallWaitingToneField;
        
        private bool requiresBroadWorksCallWaitingToneFieldSpecified;
        
        private bool requiresMWISubscriptionField;
        
        private bool requiresMWISubscriptionFieldSpecified;
        
        private bool useHistoryInfoHeaderOnAccessSideField;
        
        private bool useHistoryInfoHeaderOnAccessSideFieldSpecified;
        
        private bool adviceOfChargeCapableField;
        
        private bool adviceOfChargeCapableFieldSpecified;

        private System.Nullable<AccessDeviceResetEvent> resetEventField;

        private bool resetEventFieldSpecified;

        private bool supportCallCenterMIMETypeField;

        private bool supportCallCenterMIMETypeFieldSpecified;

        private TrunkMode trunkModeField;
        
        private bool trunkModeFieldSpecified;
        
        private bool addPCalledPartyIdField;
        
        private bool addPCalledPartyIdFieldSpecified;
        
        private bool supportIdentityInUpdateAndReInviteField;
        
        private bool supportIdentityInUpdateAndReInviteFieldSpecified;
        
        private UnscreenedPresentationIdentityPolicy unscreenedPresentationIdentityPolicyField;
        
        private bool unscreenedPresentationIdentityPolicyFieldSpecified;
        
        private bool enable3G4GContinuityField;
        
        private bool enable3G4GContinuityFieldSpecified;
        
        private bool supportEmergencyDisconnectControlField;
        
        private bool supportEmergencyDisconnectControlFieldSpecified;
        
        private bool supportRFC3398Field;
        
        private bool supportRFC3398FieldSpecified;
        
        private bool supportClientSessionInfoField;
        
        private bool supportClientSessionInfoFieldSpecified;
        
        private bool supportCallInfoConferenceSubscriptionURIField;
        
        private bool supportCallInfoConferenceSubscriptionURIFieldSpecified;
        
        private bool supportRemotePartyInfoField;
        
        private bool supportRemotePartyInfoFieldSpecified;
        
        private bool supportVisualDeviceManagementField;
        
        private bool supportVisualDeviceManagementFieldSpecified;
        
        private bool bypassMediaTreatmentField;
        
        private bool bypassMediaTreatmentFieldSpecified;
        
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
        public bool isObsolete {
            get {
                return this.isObsoleteField;
            }
            set {
                this.isObsoleteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isObsoleteSpecified {
            get {
                return this.isObsoleteFieldSpecified;
            }
            set {
                this.isObsoleteFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registrationCapableSpecified {
            get {
                return this.registrationCapableFieldSpecified;
            }
            set {
                this.registrationCapableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public HoldNormalizationMode holdNormalization {
            get {
                return this.holdNormalizationField;
            }
            set {
                this.holdNormalizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool holdNormalizationSpecified {
            get {
                return this.holdNormalizationFieldSpecified;
            }
            set {
                this.holdNormalizationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public HoldAnnouncementMethodMode holdAnnouncementMethod {
            get {
                return this.holdAnnouncementMethodField;
            }
            set {
                this.holdAnnouncementMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool holdAnnouncementMethodSpecified {
            get {
                return this.holdAnnouncementMethodFieldSpecified;
            }
            set {
                this.holdAnnouncementMethodFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTrustedSpecified {
            get {
                return this.isTrustedFieldSpecified;
            }
            set {
                this.isTrustedFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool E164CapableSpecified {
            get {
                return this.e164CapableFieldSpecified;
            }
            set {
                this.e164CapableFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeAdvanceSpecified {
            get {
                return this.routeAdvanceFieldSpecified;
            }
            set {
                this.routeAdvanceFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingOverrideSpecified {
            get {
                return this.forwardingOverrideFieldSpecified;
            }
            set {
                this.forwardingOverrideFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wirelessIntegrationSpecified {
            get {
                return this.wirelessIntegrationFieldSpecified;
            }
            set {
                this.wirelessIntegrationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVideoCapableSpecified {
            get {
                return this.isVideoCapableFieldSpecified;
            }
            set {
                this.isVideoCapableFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PBXIntegrationSpecified {
            get {
                return this.pBXIntegrationFieldSpecified;
            }
            set {
                this.pBXIntegrationFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool staticRegistrationCapableSpecified {
            get {
                return this.staticRegistrationCapableFieldSpecified;
            }
            set {
                this.staticRegistrationCapableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CPEDeviceModifyOptions16sp1 cpeDeviceOptions {
            get {
                return this.cpeDeviceOptionsField;
            }
            set {
                this.cpeDeviceOptionsField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool earlyMediaSupportSpecified {
            get {
                return this.earlyMediaSupportFieldSpecified;
            }
            set {
                this.earlyMediaSupportFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authenticateReferSpecified {
            get {
                return this.authenticateReferFieldSpecified;
            }
            set {
                this.authenticateReferFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoConfigSoftClientSpecified {
            get {
                return this.autoConfigSoftClientFieldSpecified;
            }
            set {
                this.autoConfigSoftClientFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authenticationModeSpecified {
            get {
                return this.authenticationModeFieldSpecified;
            }
            set {
                this.authenticationModeFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiresBroadWorksDigitCollectionSpecified {
            get {
                return this.requiresBroadWorksDigitCollectionFieldSpecified;
            }
            set {
                this.requiresBroadWorksDigitCollectionFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiresBroadWorksCallWaitingToneSpecified {
            get {
                return this.requiresBroadWorksCallWaitingToneFieldSpecified;
            }
            set {
                this.requiresBroadWorksCallWaitingToneFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiresMWISubscriptionSpecified {
            get {
                return this.requiresMWISubscriptionFieldSpecified;
            }
            set {
                this.requiresMWISubscriptionFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useHistoryInfoHeaderOnAccessSideSpecified {
            get {
                return this.useHistoryInfoHeaderOnAccessSideFieldSpecified;
            }
            set {
                this.useHistoryInfoHeaderOnAccessSideFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adviceOfChargeCapableSpecified {
            get {
                return this.adviceOfChargeCapableFieldSpecified;
            }
            set {
                this.adviceOfChargeCapableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AccessDeviceResetEvent> resetEvent {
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportCallCenterMIMETypeSpecified {
            get {
                return this.supportCallCenterMIMETypeFieldSpecified;
            }
            set {
                this.supportCallCenterMIMETypeFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trunkModeSpecified {
            get {
                return this.trunkModeFieldSpecified;
            }
            set {
                this.trunkModeFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addPCalledPartyIdSpecified {
            get {
                return this.addPCalledPartyIdFieldSpecified;
            }
            set {
                this.addPCalledPartyIdFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportIdentityInUpdateAndReInviteSpecified {
            get {
                return this.supportIdentityInUpdateAndReInviteFieldSpecified;
            }
            set {
                this.supportIdentityInUpdateAndReInviteFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unscreenedPresentationIdentityPolicySpecified {
            get {
                return this.unscreenedPresentationIdentityPolicyFieldSpecified;
            }
            set {
                this.unscreenedPresentationIdentityPolicyFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enable3G4GContinuitySpecified {
            get {
                return this.enable3G4GContinuityFieldSpecified;
            }
            set {
                this.enable3G4GContinuityFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportEmergencyDisconnectControlSpecified {
            get {
                return this.supportEmergencyDisconnectControlFieldSpecified;
            }
            set {
                this.supportEmergencyDisconnectControlFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool supportRFC3398 {
            get {
                return this.supportRFC3398Field;
            }
            set {
                this.supportRFC3398Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportRFC3398Specified {
            get {
                return this.supportRFC3398FieldSpecified;
            }
            set {
                this.supportRFC3398FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool supportClientSessionInfo {
            get {
                return this.supportClientSessionInfoField;
            }
            set {
                this.supportClientSessionInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportClientSessionInfoSpecified {
            get {
                return this.supportClientSessionInfoFieldSpecified;
            }
            set {
                this.supportClientSessionInfoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool supportCallInfoConferenceSubscriptionURI {
            get {
                return this.supportCallInfoConferenceSubscriptionURIField;
            }
            set {
                this.supportCallInfoConferenceSubscriptionURIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportCallInfoConferenceSubscriptionURISpecified {
            get {
                return this.supportCallInfoConferenceSubscriptionURIFieldSpecified;
            }
            set {
                this.supportCallInfoConferenceSubscriptionURIFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool supportRemotePartyInfo {
            get {
                return this.supportRemotePartyInfoField;
            }
            set {
                this.supportRemotePartyInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportRemotePartyInfoSpecified {
            get {
                return this.supportRemotePartyInfoFieldSpecified;
            }
            set {
                this.supportRemotePartyInfoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool supportVisualDeviceManagement {
            get {
                return this.supportVisualDeviceManagementField;
            }
            set {
                this.supportVisualDeviceManagementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportVisualDeviceManagementSpecified {
            get {
                return this.supportVisualDeviceManagementFieldSpecified;
            }
            set {
                this.supportVisualDeviceManagementFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool bypassMediaTreatment {
            get {
                return this.bypassMediaTreatmentField;
            }
            set {
                this.bypassMediaTreatmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bypassMediaTreatmentSpecified {
            get {
                return this.bypassMediaTreatmentFieldSpecified;
            }
            set {
                this.bypassMediaTreatmentFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeGetRequest20 : OCIRequest {
        
        private string deviceTypeField;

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
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeAddRequest20 : OCIRequest {
        
        private string deviceTypeField;
        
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
        public HoldNormalizationMode holdNormalization {
            get {
                return this.holdNormalizationField;
            }
            set {
                this.holdNormalizationField = value;
            }
        }
        
        /// <remarks/>
        public HoldAnnouncementMethodMode holdAnnouncementMethod {
            get {
                return this.holdAnnouncementMethodField;
            }
            set {
                this.holdAnnouncementMethodField = value;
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
        public CPEDeviceOptions16sp1 cpeDeviceOptions {
            get {
                return this.cpeDeviceOptionsField;
            }
            set {
                this.cpeDeviceOptionsField = value;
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
        
        /// <remarks/>
        public bool supportRFC3398 {
            get {
                return this.supportRFC3398Field;
            }
            set {
                this.supportRFC3398Field = value;
            }
        }
        
        /// <remarks/>
        public bool staticLineOrdering {
            get {
                return this.staticLineOrderingField;
            }
            set {
                this.staticLineOrderingField = value;
            }
        }
        
        /// <remarks/>
        public bool supportClientSessionInfo {
            get {
                return this.supportClientSessionInfoField;
            }
            set {
                this.supportClientSessionInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool supportCallInfoConferenceSubscriptionURI {
            get {
                return this.supportCallInfoConferenceSubscriptionURIField;
            }
            set {
                this.supportCallInfoConferenceSubscriptionURIField = value;
            }
        }
        
        /// <remarks/>
        public bool supportRemotePartyInfo {
            get {
                return this.supportRemotePartyInfoField;
            }
            set {
                this.supportRemotePartyInfoField = value;
            }
        }
        
        /// <remarks/>
        public bool supportVisualDeviceManagement {
            get {
                return this.supportVisualDeviceManagementField;
            }
            set {
                this.supportVisualDeviceManagementField = value;
            }
        }
        
        /// <remarks/>
        public bool bypassMediaTreatment {
            get {
                return this.bypassMediaTreatmentField;
            }
            set {
                this.bypassMediaTreatmentField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemFeatureAccessCodeModifyListRequest20 : OCIRequest {
        
        private FeatureAccessCodeEntry[] featureAccessCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("featureAccessCode")]
        public FeatureAccessCodeEntry[] featureAccessCode {
            get {
                return this.featureAccessCodeField;
            }
            set {
                this.featureAccessCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSecurityClassificationGetRequest : OCIRequest {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemFeatureAccessCodeGetListRequest20 : OCIRequest {
    }
}
