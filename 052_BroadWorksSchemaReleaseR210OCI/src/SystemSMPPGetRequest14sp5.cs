namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSMPPGetRequest14sp5 : OCIRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSMDIParametersModifyRequest : OCIRequest {
        
        private bool enableSMDIField;
        
        private bool enableSMDIFieldSpecified;
        
        private int listeningPortField;
        
        private bool listeningPortFieldSpecified;
        
        private int maxConnectionsField;
        
        private bool maxConnectionsFieldSpecified;
        
        public bool enableSMDI {
            get {
                return this.enableSMDIField;
            }
            set {
                this.enableSMDIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSMDISpecified {
            get {
                return this.enableSMDIFieldSpecified;
            }
            set {
                this.enableSMDIFieldSpecified = value;
            }
        }
        
        public int listeningPort {
            get {
                return this.listeningPortField;
            }
            set {
                this.listeningPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool listeningPortSpecified {
            get {
                return this.listeningPortFieldSpecified;
            }
            set {
                this.listeningPortFieldSpecified = value;
            }
        }
        
        public int maxConnections {
            get {
                return this.maxConnectionsField;
            }
            set {
                this.maxConnectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConnectionsSpecified {
            get {
                return this.maxConnectionsFieldSpecified;
            }
            set {
                this.maxConnectionsFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSMDIParametersGetRequest : OCIRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSMDIModifyACLEntryRequest14sp2 : OCIRequest {
        
        private string netAddressField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSMDIGetACLListRequest : OCIRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSMDIDeleteACLEntryRequest14sp2 : OCIRequest {
        
        private string netAddressField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSMDIAddACLEntryRequest14sp2 : OCIRequest {
        
        private string netAddressField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPModifyContentTypeRequest : OCIRequest {
        
        private string contentTypeField;
        
        private SystemSIPSupportedInterface interfaceField;
        
        private bool interfaceFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string contentType {
            get {
                return this.contentTypeField;
            }
            set {
                this.contentTypeField = value;
            }
        }
        
        public SystemSIPSupportedInterface @interface {
            get {
                return this.interfaceField;
            }
            set {
                this.interfaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool interfaceSpecified {
            get {
                return this.interfaceFieldSpecified;
            }
            set {
                this.interfaceFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPModifyACLEntryRequest14sp2 : OCIRequest {
        
        private string netAddressField;
        
        private SIPACLTransportProtocol transportProtocolField;
        
        private bool transportProtocolFieldSpecified;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
        
        public SIPACLTransportProtocol transportProtocol {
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPGetContentTypeListRequest : OCIRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPGetACLListRequest : OCIRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeServiceModifyRequest : OCIRequest {
        
        private string deviceTypeField;
        
        private bool supportsPolycomPhoneServicesField;
        
        private bool supportsPolycomPhoneServicesFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        public bool supportsPolycomPhoneServices {
            get {
                return this.supportsPolycomPhoneServicesField;
            }
            set {
                this.supportsPolycomPhoneServicesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsPolycomPhoneServicesSpecified {
            get {
                return this.supportsPolycomPhoneServicesFieldSpecified;
            }
            set {
                this.supportsPolycomPhoneServicesFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeServiceGetRequest : OCIRequest {
        
        private string deviceTypeField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeModifyRequest21 : OCIRequest {
        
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
        
        private bool enhancedForICSField;
        
        private bool enhancedForICSFieldSpecified;
        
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
        
        private bool supports3G4GContinuityField;
        
        private bool supports3G4GContinuityFieldSpecified;
        
        private bool publishesOwnPresenceField;
        
        private bool publishesOwnPresenceFieldSpecified;
        
        private bool supportCauseParameterField;
        
        private bool supportCauseParameterFieldSpecified;
        
        private LocationNetworkType locationNetworkField;
        
        private bool locationNetworkFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        public bool isObsolete {
            get {
                return this.isObsoleteField;
            }
            set {
                this.isObsoleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isObsoleteSpecified {
            get {
                return this.isObsoleteFieldSpecified;
            }
            set {
                this.isObsoleteFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registrationCapableSpecified {
            get {
                return this.registrationCapableFieldSpecified;
            }
            set {
                this.registrationCapableFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool holdNormalizationSpecified {
            get {
                return this.holdNormalizationFieldSpecified;
            }
            set {
                this.holdNormalizationFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool holdAnnouncementMethodSpecified {
            get {
                return this.holdAnnouncementMethodFieldSpecified;
            }
            set {
                this.holdAnnouncementMethodFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTrustedSpecified {
            get {
                return this.isTrustedFieldSpecified;
            }
            set {
                this.isTrustedFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool E164CapableSpecified {
            get {
                return this.e164CapableFieldSpecified;
            }
            set {
                this.e164CapableFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routeAdvanceSpecified {
            get {
                return this.routeAdvanceFieldSpecified;
            }
            set {
                this.routeAdvanceFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingOverrideSpecified {
            get {
                return this.forwardingOverrideFieldSpecified;
            }
            set {
                this.forwardingOverrideFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wirelessIntegrationSpecified {
            get {
                return this.wirelessIntegrationFieldSpecified;
            }
            set {
                this.wirelessIntegrationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVideoCapableSpecified {
            get {
                return this.isVideoCapableFieldSpecified;
            }
            set {
                this.isVideoCapableFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PBXIntegrationSpecified {
            get {
                return this.pBXIntegrationFieldSpecified;
            }
            set {
                this.pBXIntegrationFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool staticRegistrationCapableSpecified {
            get {
                return this.staticRegistrationCapableFieldSpecified;
            }
            set {
                this.staticRegistrationCapableFieldSpecified = value;
            }
        }
        
        public CPEDeviceModifyOptions16sp1 cpeDeviceOptions {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool earlyMediaSupportSpecified {
            get {
                return this.earlyMediaSupportFieldSpecified;
            }
            set {
                this.earlyMediaSupportFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authenticateReferSpecified {
            get {
                return this.authenticateReferFieldSpecified;
            }
            set {
                this.authenticateReferFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoConfigSoftClientSpecified {
            get {
                return this.autoConfigSoftClientFieldSpecified;
            }
            set {
                this.autoConfigSoftClientFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authenticationModeSpecified {
            get {
                return this.authenticationModeFieldSpecified;
            }
            set {
                this.authenticationModeFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiresBroadWorksDigitCollectionSpecified {
            get {
                return this.requiresBroadWorksDigitCollectionFieldSpecified;
            }
            set {
                this.requiresBroadWorksDigitCollectionFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiresBroadWorksCallWaitingToneSpecified {
            get {
                return this.requiresBroadWorksCallWaitingToneFieldSpecified;
            }
            set {
                this.requiresBroadWorksCallWaitingToneFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiresMWISubscriptionSpecified {
            get {
                return this.requiresMWISubscriptionFieldSpecified;
            }
            set {
                this.requiresMWISubscriptionFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useHistoryInfoHeaderOnAccessSideSpecified {
            get {
                return this.useHistoryInfoHeaderOnAccessSideFieldSpecified;
            }
            set {
                this.useHistoryInfoHeaderOnAccessSideFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool adviceOfChargeCapableSpecified {
            get {
                return this.adviceOfChargeCapableFieldSpecified;
            }
            set {
                this.adviceOfChargeCapableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<AccessDeviceResetEvent> resetEvent {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportCallCenterMIMETypeSpecified {
            get {
                return this.supportCallCenterMIMETypeFieldSpecified;
            }
            set {
                this.supportCallCenterMIMETypeFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trunkModeSpecified {
            get {
                return this.trunkModeFieldSpecified;
            }
            set {
                this.trunkModeFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addPCalledPartyIdSpecified {
            get {
                return this.addPCalledPartyIdFieldSpecified;
            }
            set {
                this.addPCalledPartyIdFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportIdentityInUpdateAndReInviteSpecified {
            get {
                return this.supportIdentityInUpdateAndReInviteFieldSpecified;
            }
            set {
                this.supportIdentityInUpdateAndReInviteFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unscreenedPresentationIdentityPolicySpecified {
            get {
                return this.unscreenedPresentationIdentityPolicyFieldSpecified;
            }
            set {
                this.unscreenedPresentationIdentityPolicyFieldSpecified = value;
            }
        }
        
        public bool enhancedForICS {
            get {
                return this.enhancedForICSField;
            }
            set {
                this.enhancedForICSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enhancedForICSSpecified {
            get {
                return this.enhancedForICSFieldSpecified;
            }
            set {
                this.enhancedForICSFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportEmergencyDisconnectControlSpecified {
            get {
                return this.supportEmergencyDisconnectControlFieldSpecified;
            }
            set {
                this.supportEmergencyDisconnectControlFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportRFC3398Specified {
            get {
                return this.supportRFC3398FieldSpecified;
            }
            set {
                this.supportRFC3398FieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportClientSessionInfoSpecified {
            get {
                return this.supportClientSessionInfoFieldSpecified;
            }
            set {
                this.supportClientSessionInfoFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportCallInfoConferenceSubscriptionURISpecified {
            get {
                return this.supportCallInfoConferenceSubscriptionURIFieldSpecified;
            }
            set {
                this.supportCallInfoConferenceSubscriptionURIFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportRemotePartyInfoSpecified {
            get {
                return this.supportRemotePartyInfoFieldSpecified;
            }
            set {
                this.supportRemotePartyInfoFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportVisualDeviceManagementSpecified {
            get {
                return this.supportVisualDeviceManagementFieldSpecified;
            }
            set {
                this.supportVisualDeviceManagementFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bypassMediaTreatmentSpecified {
            get {
                return this.bypassMediaTreatmentFieldSpecified;
            }
            set {
                this.bypassMediaTreatmentFieldSpecified = value;
            }
        }
        
        public bool supports3G4GContinuity {
            get {
                return this.supports3G4GContinuityField;
            }
            set {
                this.supports3G4GContinuityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supports3G4GContinuitySpecified {
            get {
                return this.supports3G4GContinuityFieldSpecified;
            }
            set {
                this.supports3G4GContinuityFieldSpecified = value;
            }
        }
        
        public bool publishesOwnPresence {
            get {
                return this.publishesOwnPresenceField;
            }
            set {
                this.publishesOwnPresenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishesOwnPresenceSpecified {
            get {
                return this.publishesOwnPresenceFieldSpecified;
            }
            set {
                this.publishesOwnPresenceFieldSpecified = value;
            }
        }
        
        public bool supportCauseParameter {
            get {
                return this.supportCauseParameterField;
            }
            set {
                this.supportCauseParameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportCauseParameterSpecified {
            get {
                return this.supportCauseParameterFieldSpecified;
            }
            set {
                this.supportCauseParameterFieldSpecified = value;
            }
        }
        
        public LocationNetworkType locationNetwork {
            get {
                return this.locationNetworkField;
            }
            set {
                this.locationNetworkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationNetworkSpecified {
            get {
                return this.locationNetworkFieldSpecified;
            }
            set {
                this.locationNetworkFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeLanguageMappingModifyRequest : OCIRequest {
        
        private string deviceTypeField;
        
        private DeviceManagementLanguageMapping[] languageMappingField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("languageMapping")]
        public DeviceManagementLanguageMapping[] languageMapping {
            get {
                return this.languageMappingField;
            }
            set {
                this.languageMappingField = value;
            }
        }
    }
}
