namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeFileModifyRequest : OCIRequest {
        
        private string deviceTypeField;
        
        private string fileTypeField;

        private bool allowFileCustomizationField;

        private bool allowFileCustomizationFieldSpecified;

        private DeviceTypeFileEnhancedConfigurationMode fileSourceField;

        private bool fileSourceFieldSpecified;

        private FileResource uploadFileField;
        
        private bool useHttpDigestAuthenticationField;
        
        private bool useHttpDigestAuthenticationFieldSpecified;
        
        private bool macBasedFileAuthenticationField;
        
        private bool macBasedFileAuthenticationFieldSpecified;
        
        private bool userNamePasswordFileAuthenticationField;
        
        private bool userNamePasswordFileAuthenticationFieldSpecified;
        
        private bool macInNonRequestURIField;
        
        private bool macInNonRequestURIFieldSpecified;
        
        private string macFormatInNonRequestURIField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool allowFileCustomization {
            get {
                return this.allowFileCustomizationField;
            }
            set {
                this.allowFileCustomizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowFileCustomizationSpecified {
            get {
                return this.allowFileCustomizationFieldSpecified;
            }
            set {
                this.allowFileCustomizationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public DeviceTypeFileEnhancedConfigurationMode fileSource {
            get {
                return this.fileSourceField;
            }
            set {
                this.fileSourceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileSourceSpecified {
            get {
                return this.fileSourceFieldSpecified;
            }
            set {
                this.fileSourceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public FileResource uploadFile {
            get {
                return this.uploadFileField;
            }
            set {
                this.uploadFileField = value;
            }
        }
        
        /// <remarks/>
        public bool useHttpDigestAuthentication {
            get {
                return this.useHttpDigestAuthenticationField;
            }
            set {
                this.useHttpDigestAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useHttpDigestAuthenticationSpecified {
            get {
                return this.useHttpDigestAuthenticationFieldSpecified;
            }
            set {
                this.useHttpDigestAuthenticationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool macBasedFileAuthentication {
            get {
                return this.macBasedFileAuthenticationField;
            }
            set {
                this.macBasedFileAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macBasedFileAuthenticationSpecified {
            get {
                return this.macBasedFileAuthenticationFieldSpecified;
            }
            set {
                this.macBasedFileAuthenticationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool userNamePasswordFileAuthentication {
            get {
                return this.userNamePasswordFileAuthenticationField;
            }
            set {
                this.userNamePasswordFileAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userNamePasswordFileAuthenticationSpecified {
            get {
                return this.userNamePasswordFileAuthenticationFieldSpecified;
            }
            set {
                this.userNamePasswordFileAuthenticationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool macInNonRequestURI {
            get {
                return this.macInNonRequestURIField;
            }
            set {
                this.macInNonRequestURIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macInNonRequestURISpecified {
            get {
                return this.macInNonRequestURIFieldSpecified;
            }
            set {
                this.macInNonRequestURIFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string macFormatInNonRequestURI {
            get {
                return this.macFormatInNonRequestURIField;
            }
            set {
                this.macFormatInNonRequestURIField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeFileGetRequest : OCIRequest {
        
        private string deviceTypeField;
        
        private string fileTypeField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeFileGetListRequest : OCIRequest {
        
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
    public class SystemSIPDeviceTypeFileDeleteRequest : OCIRequest {
        
        private string deviceTypeField;
        
        private string fileTypeField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeFileAddRequest : OCIRequest {
        
        private string deviceTypeField;
        
        private string fileTypeField;
        
        private string fileFormatField;
        
        private string remoteFileFormatField;

        private DeviceManagementFileCategory fileCategoryField;

        private bool allowFileCustomizationField;

        private DeviceTypeFileEnhancedConfigurationMode fileSourceField;

        private FileResource uploadFileField;
        
        private bool useHttpDigestAuthenticationField;
        
        private bool macBasedFileAuthenticationField;
        
        private bool userNamePasswordFileAuthenticationField;
        
        private bool macInNonRequestURIField;
        
        private string macFormatInNonRequestURIField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileFormat {
            get {
                return this.fileFormatField;
            }
            set {
                this.fileFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string remoteFileFormat {
            get {
                return this.remoteFileFormatField;
            }
            set {
                this.remoteFileFormatField = value;
            }
        }

        /// <remarks/>
        public DeviceManagementFileCategory fileCategory {
            get {
                return this.fileCategoryField;
            }
            set {
                this.fileCategoryField = value;
            }
        }

        /// <remarks/>
        public bool allowFileCustomization {
            get {
                return this.allowFileCustomizationField;
            }
            set {
                this.allowFileCustomizationField = value;
            }
        }

        /// <remarks/>
        public DeviceTypeFileEnhancedConfigurationMode fileSource {
            get {
                return this.fileSourceField;
            }
            set {
                this.fileSourceField = value;
            }
        }

        /// <remarks/>
        public FileResource uploadFile {
            get {
                return this.uploadFileField;
            }
            set {
                this.uploadFileField = value;
            }
        }
        
        /// <remarks/>
        public bool useHttpDigestAuthentication {
            get {
                return this.useHttpDigestAuthenticationField;
            }
            set {
                this.useHttpDigestAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        public bool macBasedFileAuthentication {
            get {
                return this.macBasedFileAuthenticationField;
            }
            set {
                this.macBasedFileAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        public bool userNamePasswordFileAuthentication {
            get {
                return this.userNamePasswordFileAuthenticationField;
            }
            set {
                this.userNamePasswordFileAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        public bool macInNonRequestURI {
            get {
                return this.macInNonRequestURIField;
            }
            set {
                this.macInNonRequestURIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string macFormatInNonRequestURI {
            get {
                return this.macFormatInNonRequestURIField;
            }
            set {
                this.macFormatInNonRequestURIField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeAddRequest14sp6 : OCIRequest {
        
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

        private bool supportsBroadWorksINFOForCallWaitingField;
        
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
        public bool supportsBroadWorksINFOForCallWaiting {
            get {
                return this.supportsBroadWorksINFOForCallWaitingField;
            }
            set {
                this.supportsBroadWorksINFOForCallWaitingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeAddRequest14sp3 : OCIRequest {
        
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

        private CPEDeviceOptions cpeDeviceOptionsField;

        private EarlyMediaSupportType earlyMediaSupportField;

        private bool authenticateReferField;

        private bool autoConfigSoftClientField;
        
        private AuthenticationMode authenticationModeField;

        private bool tdmOverlayField;

        private bool supportsBroadWorksINFOForCallWaitingField;
        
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
        public CPEDeviceOptions cpeDeviceOptions {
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
        public bool supportsBroadWorksINFOForCallWaiting {
            get {
                return this.supportsBroadWorksINFOForCallWaitingField;
            }
            set {
                this.supportsBroadWorksINFOForCallWaitingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeAddRequest14sp2 : OCIRequest {
        
        private string deviceTypeField;
        
        private UnboundedPositiveInt numberOfPortsField;
        
        private SignalingAddressType profileField;
        
        private bool registrationCapableField;
        
        private bool isConferenceDeviceField;
        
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
        
        private CPEDeviceOptions cpeDeviceOptionsField;
        
        private EarlyMediaSupportType earlyMediaSupportField;
        
        private bool authenticateReferField;

        private bool autoConfigSoftClientField;
        
        private AuthenticationMode authenticationModeField;
        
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
        public CPEDeviceOptions cpeDeviceOptions {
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeAddRequest14sp1 : OCIRequest {
        
        private string deviceTypeField;
        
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
        
        private EarlyMediaSupportType earlyMediaSupportField;
        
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
        public bool isMusicOnHoldDevice {
            get {
                return this.isMusicOnHoldDeviceField;
            }
            set {
                this.isMusicOnHoldDeviceField = value;
            }
        }
        
        /// <remarks/>
        public bool authenticationOverride {
            get {
                return this.authenticationOverrideField;
            }
            set {
                this.authenticationOverrideField = value;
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
        public CPEDeviceOptions cpeDeviceOptions {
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
    }
}
