namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupModifyRequest : OCIRequest {
        private bool realDeleteForImapField;

        private bool realDeleteForImapFieldSpecified;

        private bool useDnInMailBodyField;

        private bool useDnInMailBodyFieldSpecified;

        private bool useShortSubjectLineField;

        private bool useShortSubjectLineFieldSpecified;

        private int maxGreetingLengthMinutesField;

        private bool maxGreetingLengthMinutesFieldSpecified;

        private int maxMessageLengthMinutesField;

        private bool maxMessageLengthMinutesFieldSpecified;

        private int maxMailboxLengthMinutesField;

        private bool maxMailboxLengthMinutesFieldSpecified;

        private bool doesMessageAgeField;

        private bool doesMessageAgeFieldSpecified;

        private int holdPeriodDaysField;

        private bool holdPeriodDaysFieldSpecified;

        private string mailServerNetAddressField;

        private VoiceMessagingMailServerProtocol mailServerProtocolField;

        private bool mailServerProtocolFieldSpecified;

        private string defaultDeliveryFromAddressField;

        private string defaultNotificationFromAddressField;

        private string defaultVoicePortalLockoutFromAddressField;

        private bool useOutgoingMWIOnSMDIField;

        private bool useOutgoingMWIOnSMDIFieldSpecified;

        private int mwiDelayInSecondsField;

        private bool mwiDelayInSecondsFieldSpecified;

        private SystemVoicePortalScope voicePortalScopeField;

        private bool voicePortalScopeFieldSpecified;

        private bool networkWideMessagingField;

        private bool networkWideMessagingFieldSpecified;

        private bool useExternalRoutingField;

        private bool useExternalRoutingFieldSpecified;

        private string defaultExternalRoutingAddressField;

        /// <remarks/>
        public bool realDeleteForImap {
            get {
                return this.realDeleteForImapField;
            }
            set {
                this.realDeleteForImapField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool realDeleteForImapSpecified {
            get {
                return this.realDeleteForImapFieldSpecified;
            }
            set {
                this.realDeleteForImapFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool useDnInMailBody {
            get {
                return this.useDnInMailBodyField;
            }
            set {
                this.useDnInMailBodyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useDnInMailBodySpecified {
            get {
                return this.useDnInMailBodyFieldSpecified;
            }
            set {
                this.useDnInMailBodyFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool useShortSubjectLine {
            get {
                return this.useShortSubjectLineField;
            }
            set {
                this.useShortSubjectLineField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useShortSubjectLineSpecified {
            get {
                return this.useShortSubjectLineFieldSpecified;
            }
            set {
                this.useShortSubjectLineFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int maxGreetingLengthMinutes {
            get {
                return this.maxGreetingLengthMinutesField;
            }
            set {
                this.maxGreetingLengthMinutesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxGreetingLengthMinutesSpecified {
            get {
                return this.maxGreetingLengthMinutesFieldSpecified;
            }
            set {
                this.maxGreetingLengthMinutesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int maxMessageLengthMinutes {
            get {
                return this.maxMessageLengthMinutesField;
            }
            set {
                this.maxMessageLengthMinutesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxMessageLengthMinutesSpecified {
            get {
                return this.maxMessageLengthMinutesFieldSpecified;
            }
            set {
                this.maxMessageLengthMinutesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int maxMailboxLengthMinutes {
            get {
                return this.maxMailboxLengthMinutesField;
            }
            set {
                this.maxMailboxLengthMinutesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxMailboxLengthMinutesSpecified {
            get {
                return this.maxMailboxLengthMinutesFieldSpecified;
            }
            set {
                this.maxMailboxLengthMinutesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool doesMessageAge {
            get {
                return this.doesMessageAgeField;
            }
            set {
                this.doesMessageAgeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesMessageAgeSpecified {
            get {
                return this.doesMessageAgeFieldSpecified;
            }
            set {
                this.doesMessageAgeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int holdPeriodDays {
            get {
                return this.holdPeriodDaysField;
            }
            set {
                this.holdPeriodDaysField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool holdPeriodDaysSpecified {
            get {
                return this.holdPeriodDaysFieldSpecified;
            }
            set {
                this.holdPeriodDaysFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string mailServerNetAddress {
            get {
                return this.mailServerNetAddressField;
            }
            set {
                this.mailServerNetAddressField = value;
            }
        }

        /// <remarks/>
        public VoiceMessagingMailServerProtocol mailServerProtocol {
            get {
                return this.mailServerProtocolField;
            }
            set {
                this.mailServerProtocolField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mailServerProtocolSpecified {
            get {
                return this.mailServerProtocolFieldSpecified;
            }
            set {
                this.mailServerProtocolFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultDeliveryFromAddress {
            get {
                return this.defaultDeliveryFromAddressField;
            }
            set {
                this.defaultDeliveryFromAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultNotificationFromAddress {
            get {
                return this.defaultNotificationFromAddressField;
            }
            set {
                this.defaultNotificationFromAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultVoicePortalLockoutFromAddress {
            get {
                return this.defaultVoicePortalLockoutFromAddressField;
            }
            set {
                this.defaultVoicePortalLockoutFromAddressField = value;
            }
        }

        /// <remarks/>
        public bool useOutgoingMWIOnSMDI {
            get {
                return this.useOutgoingMWIOnSMDIField;
            }
            set {
                this.useOutgoingMWIOnSMDIField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useOutgoingMWIOnSMDISpecified {
            get {
                return this.useOutgoingMWIOnSMDIFieldSpecified;
            }
            set {
                this.useOutgoingMWIOnSMDIFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int mwiDelayInSeconds {
            get {
                return this.mwiDelayInSecondsField;
            }
            set {
                this.mwiDelayInSecondsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mwiDelayInSecondsSpecified {
            get {
                return this.mwiDelayInSecondsFieldSpecified;
            }
            set {
                this.mwiDelayInSecondsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public SystemVoicePortalScope voicePortalScope {
            get {
                return this.voicePortalScopeField;
            }
            set {
                this.voicePortalScopeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voicePortalScopeSpecified {
            get {
                return this.voicePortalScopeFieldSpecified;
            }
            set {
                this.voicePortalScopeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool networkWideMessaging {
            get {
                return this.networkWideMessagingField;
            }
            set {
                this.networkWideMessagingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkWideMessagingSpecified {
            get {
                return this.networkWideMessagingFieldSpecified;
            }
            set {
                this.networkWideMessagingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool useExternalRouting {
            get {
                return this.useExternalRoutingField;
            }
            set {
                this.useExternalRoutingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useExternalRoutingSpecified {
            get {
                return this.useExternalRoutingFieldSpecified;
            }
            set {
                this.useExternalRoutingFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string defaultExternalRoutingAddress {
            get {
                return this.defaultExternalRoutingAddressField;
            }
            set {
                this.defaultExternalRoutingAddressField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetRequest14 : OCIRequest {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSubscriberGetCallProcessingParametersRequest15 : OCIRequest {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSubscriberGetCallProcessingParametersRequest14sp7 : OCIRequest {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeModifyRequest15 : OCIRequest {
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

        private bool requiresBroadWorksCallWaitingToneField;

        private bool requiresBroadWorksCallWaitingToneFieldSpecified;

        private bool requiresMWISubscriptionField;

        private bool requiresMWISubscriptionFieldSpecified;

        private bool useHistoryInfoHeaderOnAccessSideField;

        private bool useHistoryInfoHeaderOnAccessSideFieldSpecified;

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
        public bool RFC3264Hold {
            get {
                return this.rFC3264HoldField;
            }
            set {
                this.rFC3264HoldField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RFC3264HoldSpecified {
            get {
                return this.rFC3264HoldFieldSpecified;
            }
            set {
                this.rFC3264HoldFieldSpecified = value;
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
        public bool useBusinessTrunkingContact {
            get {
                return this.useBusinessTrunkingContactField;
            }
            set {
                this.useBusinessTrunkingContactField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useBusinessTrunkingContactSpecified {
            get {
                return this.useBusinessTrunkingContactFieldSpecified;
            }
            set {
                this.useBusinessTrunkingContactFieldSpecified = value;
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
        public CPEDeviceModifyOptions cpeDeviceOptions {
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
        public bool tdmOverlay {
            get {
                return this.tdmOverlayField;
            }
            set {
                this.tdmOverlayField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tdmOverlaySpecified {
            get {
                return this.tdmOverlayFieldSpecified;
            }
            set {
                this.tdmOverlayFieldSpecified = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeGetRequest15 : OCIRequest {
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
    public partial class SystemSIPDeviceTypeAddRequest15 : OCIRequest {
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

        private bool useBusinessTrunkingContactField;

        private bool staticRegistrationCapableField;

        private CPEDeviceOptions14sp6 cpeDeviceOptionsField;

        private EarlyMediaSupportType earlyMediaSupportField;

        private bool authenticateReferField;

        private bool autoConfigSoftClientField;

        private AuthenticationMode authenticationModeField;

        private bool tdmOverlayField;

        private bool requiresBroadWorksCallWaitingToneField;

        private bool requiresMWISubscriptionField;

        private bool useHistoryInfoHeaderOnAccessSideField;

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
        public bool useBusinessTrunkingContact {
            get {
                return this.useBusinessTrunkingContactField;
            }
            set {
                this.useBusinessTrunkingContactField = value;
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
        public CPEDeviceOptions14sp6 cpeDeviceOptions {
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
        public bool tdmOverlay {
            get {
                return this.tdmOverlayField;
            }
            set {
                this.tdmOverlayField = value;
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
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemPasswordRulesGetRequest13mp2 : OCIRequest {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemNetworkServerSyncParametersGetRequest14sp2 : OCIRequest {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemMediaAddRequest : OCIRequest {
        private string mediaNameField;

        private string codecNameField;

        private MediaType mediaTypeField;

        private MediaBandwidthEnforcementType bandwidthEnforcementTypeField;

        private int mediaBandwidthField;

        private bool mediaBandwidthFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mediaName {
            get {
                return this.mediaNameField;
            }
            set {
                this.mediaNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string codecName {
            get {
                return this.codecNameField;
            }
            set {
                this.codecNameField = value;
            }
        }

        /// <remarks/>
        public MediaType mediaType {
            get {
                return this.mediaTypeField;
            }
            set {
                this.mediaTypeField = value;
            }
        }

        /// <remarks/>
        public MediaBandwidthEnforcementType bandwidthEnforcementType {
            get {
                return this.bandwidthEnforcementTypeField;
            }
            set {
                this.bandwidthEnforcementTypeField = value;
            }
        }

        /// <remarks/>
        public int mediaBandwidth {
            get {
                return this.mediaBandwidthField;
            }
            set {
                this.mediaBandwidthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaBandwidthSpecified {
            get {
                return this.mediaBandwidthFieldSpecified;
            }
            set {
                this.mediaBandwidthFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemFileRepositoryDeviceGetRequest : OCIRequest {
        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemFileRepositoryDeviceAddRequest : OCIRequest {

        private string nameField;

        private string rootDirectoryField;

        private int portField;

        private bool portFieldSpecified;

        private object itemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string rootDirectory {
            get {
                return this.rootDirectoryField;
            }
            set {
                this.rootDirectoryField = value;
            }
        }

        /// <remarks/>
        public int port {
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
        [System.Xml.Serialization.XmlElementAttribute("protocolFTP", typeof(FileRepositoryProtocolFTP))]
        [System.Xml.Serialization.XmlElementAttribute("protocolWebDAV", typeof(FileRepositoryProtocolWebDAV))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemDeviceTypeGetRequest14sp6 : OCIRequest {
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
}
