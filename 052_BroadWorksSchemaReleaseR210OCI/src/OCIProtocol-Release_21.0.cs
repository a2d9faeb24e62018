namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSubscriberModifyCallProcessingParametersRequest : OCIRequest {
        
        private SystemUserCallingLineIdSelection userCallingLineIdSelectionField;
        
        private bool userCallingLineIdSelectionFieldSpecified;
        
        private bool isExtendedCallingLineIdActiveField;
        
        private bool isExtendedCallingLineIdActiveFieldSpecified;
        
        private bool isRingTimeOutActiveField;
        
        private bool isRingTimeOutActiveFieldSpecified;
        
        private int ringTimeoutSecondsField;
        
        private bool ringTimeoutSecondsFieldSpecified;
        
        private bool allowEmergencyRemoteOfficeOriginationsField;
        
        private bool allowEmergencyRemoteOfficeOriginationsFieldSpecified;
        
        private int maxNoAnswerNumberOfRingsField;
        
        private bool maxNoAnswerNumberOfRingsFieldSpecified;
        
        public SystemUserCallingLineIdSelection userCallingLineIdSelection {
            get {
                return this.userCallingLineIdSelectionField;
            }
            set {
                this.userCallingLineIdSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userCallingLineIdSelectionSpecified {
            get {
                return this.userCallingLineIdSelectionFieldSpecified;
            }
            set {
                this.userCallingLineIdSelectionFieldSpecified = value;
            }
        }
        
        public bool isExtendedCallingLineIdActive {
            get {
                return this.isExtendedCallingLineIdActiveField;
            }
            set {
                this.isExtendedCallingLineIdActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isExtendedCallingLineIdActiveSpecified {
            get {
                return this.isExtendedCallingLineIdActiveFieldSpecified;
            }
            set {
                this.isExtendedCallingLineIdActiveFieldSpecified = value;
            }
        }
        
        public bool isRingTimeOutActive {
            get {
                return this.isRingTimeOutActiveField;
            }
            set {
                this.isRingTimeOutActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRingTimeOutActiveSpecified {
            get {
                return this.isRingTimeOutActiveFieldSpecified;
            }
            set {
                this.isRingTimeOutActiveFieldSpecified = value;
            }
        }
        
        public int ringTimeoutSeconds {
            get {
                return this.ringTimeoutSecondsField;
            }
            set {
                this.ringTimeoutSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringTimeoutSecondsSpecified {
            get {
                return this.ringTimeoutSecondsFieldSpecified;
            }
            set {
                this.ringTimeoutSecondsFieldSpecified = value;
            }
        }
        
        public bool allowEmergencyRemoteOfficeOriginations {
            get {
                return this.allowEmergencyRemoteOfficeOriginationsField;
            }
            set {
                this.allowEmergencyRemoteOfficeOriginationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowEmergencyRemoteOfficeOriginationsSpecified {
            get {
                return this.allowEmergencyRemoteOfficeOriginationsFieldSpecified;
            }
            set {
                this.allowEmergencyRemoteOfficeOriginationsFieldSpecified = value;
            }
        }
        
        public int maxNoAnswerNumberOfRings {
            get {
                return this.maxNoAnswerNumberOfRingsField;
            }
            set {
                this.maxNoAnswerNumberOfRingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxNoAnswerNumberOfRingsSpecified {
            get {
                return this.maxNoAnswerNumberOfRingsFieldSpecified;
            }
            set {
                this.maxNoAnswerNumberOfRingsFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSubscriberGetCallProcessingParametersRequest14sp3 : OCIRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSubscriberGetCallProcessingParametersRequest : OCIRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSMPPGetRequest : OCIRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSMDIModifyACLEntryRequest : OCIRequest {
        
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
    public partial class SystemSMDIDeleteACLEntryRequest : OCIRequest {
        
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
    public partial class SystemSMDIAddACLEntryRequest : OCIRequest {
        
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
    public partial class SystemSIPModifyACLEntryRequest : OCIRequest {
        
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
    public partial class SystemSIPDeviceTypeModifyRequest14sp2 : OCIRequest {
        
        private string deviceTypeField;
        
        private bool isObsoleteField;
        
        private bool isObsoleteFieldSpecified;
        
        private bool registrationCapableField;
        
        private bool registrationCapableFieldSpecified;
        
        private bool rFC3264HoldField;
        
        private bool rFC3264HoldFieldSpecified;
        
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
        
        private bool useBusinessTrunkingContactField;
        
        private bool useBusinessTrunkingContactFieldSpecified;
        
        private bool staticRegistrationCapableField;
        
        private bool staticRegistrationCapableFieldSpecified;
        
        private CPEDeviceModifyOptions cpeDeviceOptionsField;
        
        private EarlyMediaSupportType earlyMediaSupportField;
        
        private bool earlyMediaSupportFieldSpecified;
        
        private bool authenticateReferField;
        
        private bool authenticateReferFieldSpecified;
        
        private bool autoConfigSoftClientField;
        
        private bool autoConfigSoftClientFieldSpecified;
        
        private AuthenticationMode authenticationModeField;
        
        private bool authenticationModeFieldSpecified;
        
        private bool tdmOverlayField;
        
        private bool tdmOverlayFieldSpecified;
        
        private bool supportsBroadWorksINFOForCallWaitingField;
        
        private bool supportsBroadWorksINFOForCallWaitingFieldSpecified;
        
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
        
        public bool RFC3264Hold {
            get {
                return this.rFC3264HoldField;
            }
            set {
                this.rFC3264HoldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RFC3264HoldSpecified {
            get {
                return this.rFC3264HoldFieldSpecified;
            }
            set {
                this.rFC3264HoldFieldSpecified = value;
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
        
        public bool useBusinessTrunkingContact {
            get {
                return this.useBusinessTrunkingContactField;
            }
            set {
                this.useBusinessTrunkingContactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useBusinessTrunkingContactSpecified {
            get {
                return this.useBusinessTrunkingContactFieldSpecified;
            }
            set {
                this.useBusinessTrunkingContactFieldSpecified = value;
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
        
        public CPEDeviceModifyOptions cpeDeviceOptions {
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
        
        public bool tdmOverlay {
            get {
                return this.tdmOverlayField;
            }
            set {
                this.tdmOverlayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tdmOverlaySpecified {
            get {
                return this.tdmOverlayFieldSpecified;
            }
            set {
                this.tdmOverlayFieldSpecified = value;
            }
        }
        
        public bool supportsBroadWorksINFOForCallWaiting {
            get {
                return this.supportsBroadWorksINFOForCallWaitingField;
            }
            set {
                this.supportsBroadWorksINFOForCallWaitingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsBroadWorksINFOForCallWaitingSpecified {
            get {
                return this.supportsBroadWorksINFOForCallWaitingFieldSpecified;
            }
            set {
                this.supportsBroadWorksINFOForCallWaitingFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeModifyRequest : OCIRequest {
        
        private string deviceTypeField;
        
        private bool isObsoleteField;
        
        private bool isObsoleteFieldSpecified;
        
        private bool registrationCapableField;
        
        private bool registrationCapableFieldSpecified;
        
        private bool authenticationOverrideField;
        
        private bool authenticationOverrideFieldSpecified;
        
        private bool rFC3264HoldField;
        
        private bool rFC3264HoldFieldSpecified;
        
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
        
        private bool useBusinessTrunkingContactField;
        
        private bool useBusinessTrunkingContactFieldSpecified;
        
        private bool staticRegistrationCapableField;
        
        private bool staticRegistrationCapableFieldSpecified;
        
        private CPEDeviceModifyOptions cpeDeviceOptionsField;
        
        private EarlyMediaSupportType earlyMediaSupportField;
        
        private bool earlyMediaSupportFieldSpecified;
        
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
        
        public bool authenticationOverride {
            get {
                return this.authenticationOverrideField;
            }
            set {
                this.authenticationOverrideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authenticationOverrideSpecified {
            get {
                return this.authenticationOverrideFieldSpecified;
            }
            set {
                this.authenticationOverrideFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RFC3264HoldSpecified {
            get {
                return this.rFC3264HoldFieldSpecified;
            }
            set {
                this.rFC3264HoldFieldSpecified = value;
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
        
        public bool useBusinessTrunkingContact {
            get {
                return this.useBusinessTrunkingContactField;
            }
            set {
                this.useBusinessTrunkingContactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useBusinessTrunkingContactSpecified {
            get {
                return this.useBusinessTrunkingContactFieldSpecified;
            }
            set {
                this.useBusinessTrunkingContactFieldSpecified = value;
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
        
        public CPEDeviceModifyOptions cpeDeviceOptions {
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeGetRequest14sp6 : OCIRequest {
        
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
    public partial class SystemSIPDeviceTypeGetRequest14sp3 : OCIRequest {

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
    public partial class SystemSIPDeviceTypeGetRequest14sp2 : OCIRequest {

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
    public partial class SystemSIPDeviceTypeGetRequest14sp1 : OCIRequest {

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
    public partial class SystemSIPDeviceTypeGetRequest : OCIRequest {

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
}
