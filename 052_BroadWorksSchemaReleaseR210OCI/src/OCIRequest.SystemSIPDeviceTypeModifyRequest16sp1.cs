namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeModifyRequest16sp1 : OCIRequest {
        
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
    }
}
