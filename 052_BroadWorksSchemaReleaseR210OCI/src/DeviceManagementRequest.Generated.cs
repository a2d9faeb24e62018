namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeviceManagementDeviceTypeOptionsRead {
        
        private DeviceAccessProtocol deviceAccessProtocolField;
        
        private DeviceManagementTagMode tagModeField;
        
        private string tagSetField;
        
        private bool allowDeviceProfileCustomTagSetField;
        
        private bool allowGroupCustomTagSetField;
        
        private bool sendEmailUponResetFailureField;
        
        private string deviceAccessNetAddressField;
        
        private int deviceAccessPortField;
        
        private bool deviceAccessPortFieldSpecified;
        
        private string deviceAccessContextField;
        
        private string deviceAccessURIField;
        
        private string defaultDeviceLanguageField;
        
        private string defaultDeviceEncodingField;
        
        private string accessDeviceCredentialsField;
        
        private bool useHttpDigestAuthenticationField;
        
        private bool macBasedFileAuthenticationField;
        
        private bool userNamePasswordFileAuthenticationField;
        
        private bool macInNonRequestURIField;
        
        private string macFormatInNonRequestURIField;
        
        /// <remarks/>
        public DeviceAccessProtocol deviceAccessProtocol {
            get {
                return this.deviceAccessProtocolField;
            }
            set {
                this.deviceAccessProtocolField = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementTagMode tagMode {
            get {
                return this.tagModeField;
            }
            set {
                this.tagModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string tagSet {
            get {
                return this.tagSetField;
            }
            set {
                this.tagSetField = value;
            }
        }
        
        /// <remarks/>
        public bool allowDeviceProfileCustomTagSet {
            get {
                return this.allowDeviceProfileCustomTagSetField;
            }
            set {
                this.allowDeviceProfileCustomTagSetField = value;
            }
        }
        
        /// <remarks/>
        public bool allowGroupCustomTagSet {
            get {
                return this.allowGroupCustomTagSetField;
            }
            set {
                this.allowGroupCustomTagSetField = value;
            }
        }
        
        /// <remarks/>
        public bool sendEmailUponResetFailure {
            get {
                return this.sendEmailUponResetFailureField;
            }
            set {
                this.sendEmailUponResetFailureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceAccessNetAddress {
            get {
                return this.deviceAccessNetAddressField;
            }
            set {
                this.deviceAccessNetAddressField = value;
            }
        }
        
        /// <remarks/>
        public int deviceAccessPort {
            get {
                return this.deviceAccessPortField;
            }
            set {
                this.deviceAccessPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceAccessPortSpecified {
            get {
                return this.deviceAccessPortFieldSpecified;
            }
            set {
                this.deviceAccessPortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceAccessContext {
            get {
                return this.deviceAccessContextField;
            }
            set {
                this.deviceAccessContextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceAccessURI {
            get {
                return this.deviceAccessURIField;
            }
            set {
                this.deviceAccessURIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultDeviceLanguage {
            get {
                return this.defaultDeviceLanguageField;
            }
            set {
                this.defaultDeviceLanguageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultDeviceEncoding {
            get {
                return this.defaultDeviceEncodingField;
            }
            set {
                this.defaultDeviceEncodingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string accessDeviceCredentials {
            get {
                return this.accessDeviceCredentialsField;
            }
            set {
                this.accessDeviceCredentialsField = value;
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
    public partial class CPEDeviceOptionsRead {
        
        private bool enableMonitoringField;
        
        private CPEDeviceResetEventType resetEventField;
        
        private bool resetEventFieldSpecified;
        
        private AccessDeviceEnhancedConfigurationType14 configTypeField;
        
        private string systemFileNameField;
        
        private string deviceFileFormatField;
        
        private DeviceManagementDeviceTypeOptionsRead deviceManagementDeviceTypeOptionsField;
        
        /// <remarks/>
        public bool enableMonitoring {
            get {
                return this.enableMonitoringField;
            }
            set {
                this.enableMonitoringField = value;
            }
        }
        
        /// <remarks/>
        public CPEDeviceResetEventType resetEvent {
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
        public AccessDeviceEnhancedConfigurationType14 configType {
            get {
                return this.configTypeField;
            }
            set {
                this.configTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string systemFileName {
            get {
                return this.systemFileNameField;
            }
            set {
                this.systemFileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceFileFormat {
            get {
                return this.deviceFileFormatField;
            }
            set {
                this.deviceFileFormatField = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementDeviceTypeOptionsRead deviceManagementDeviceTypeOptions {
            get {
                return this.deviceManagementDeviceTypeOptionsField;
            }
            set {
                this.deviceManagementDeviceTypeOptionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeviceManagementDeviceTypeOptions {
        
        private DeviceAccessProtocol deviceAccessProtocolField;
        
        private DeviceManagementTagMode tagModeField;
        
        private string tagSetField;
        
        private bool allowDeviceProfileCustomTagSetField;
        
        private bool allowGroupCustomTagSetField;
        
        private bool sendEmailUponResetFailureField;
        
        private string deviceAccessNetAddressField;
        
        private int deviceAccessPortField;
        
        private bool deviceAccessPortFieldSpecified;
        
        private string deviceAccessContextField;
        
        private string deviceAccessURIField;
        
        private string defaultDeviceLanguageField;
        
        private string defaultDeviceEncodingField;
        
        private DeviceManagementUserNamePassword accessDeviceCredentialsField;
        
        private bool useHttpDigestAuthenticationField;
        
        private bool macBasedFileAuthenticationField;
        
        private bool userNamePasswordFileAuthenticationField;
        
        private bool macInNonRequestURIField;
        
        private string macFormatInNonRequestURIField;
        
        /// <remarks/>
        public DeviceAccessProtocol deviceAccessProtocol {
            get {
                return this.deviceAccessProtocolField;
            }
            set {
                this.deviceAccessProtocolField = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementTagMode tagMode {
            get {
                return this.tagModeField;
            }
            set {
                this.tagModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string tagSet {
            get {
                return this.tagSetField;
            }
            set {
                this.tagSetField = value;
            }
        }
        
        /// <remarks/>
        public bool allowDeviceProfileCustomTagSet {
            get {
                return this.allowDeviceProfileCustomTagSetField;
            }
            set {
                this.allowDeviceProfileCustomTagSetField = value;
            }
        }
        
        /// <remarks/>
        public bool allowGroupCustomTagSet {
            get {
                return this.allowGroupCustomTagSetField;
            }
            set {
                this.allowGroupCustomTagSetField = value;
            }
        }
        
        /// <remarks/>
        public bool sendEmailUponResetFailure {
            get {
                return this.sendEmailUponResetFailureField;
            }
            set {
                this.sendEmailUponResetFailureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceAccessNetAddress {
            get {
                return this.deviceAccessNetAddressField;
            }
            set {
                this.deviceAccessNetAddressField = value;
            }
        }
        
        /// <remarks/>
        public int deviceAccessPort {
            get {
                return this.deviceAccessPortField;
            }
            set {
                this.deviceAccessPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceAccessPortSpecified {
            get {
                return this.deviceAccessPortFieldSpecified;
            }
            set {
                this.deviceAccessPortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceAccessContext {
            get {
                return this.deviceAccessContextField;
            }
            set {
                this.deviceAccessContextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceAccessURI {
            get {
                return this.deviceAccessURIField;
            }
            set {
                this.deviceAccessURIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultDeviceLanguage {
            get {
                return this.defaultDeviceLanguageField;
            }
            set {
                this.defaultDeviceLanguageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultDeviceEncoding {
            get {
                return this.defaultDeviceEncodingField;
            }
            set {
                this.defaultDeviceEncodingField = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementUserNamePassword accessDeviceCredentials {
            get {
                return this.accessDeviceCredentialsField;
            }
            set {
                this.accessDeviceCredentialsField = value;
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
    public partial class DeviceManagementUserNamePassword {
        
        private string userNameField;
        
        private string passwordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CPEDeviceOptions14sp6 {
        
        private bool enableMonitoringField;
        
        private CPEDeviceResetEventType resetEventField;
        
        private bool resetEventFieldSpecified;
        
        private AccessDeviceEnhancedConfigurationType14 configTypeField;
        
        private string systemFileNameField;
        
        private string deviceFileFormatField;
        
        private DeviceManagementDeviceTypeOptions deviceManagementDeviceTypeOptionsField;
        
        /// <remarks/>
        public bool enableMonitoring {
            get {
                return this.enableMonitoringField;
            }
            set {
                this.enableMonitoringField = value;
            }
        }
        
        /// <remarks/>
        public CPEDeviceResetEventType resetEvent {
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
        public AccessDeviceEnhancedConfigurationType14 configType {
            get {
                return this.configTypeField;
            }
            set {
                this.configTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string systemFileName {
            get {
                return this.systemFileNameField;
            }
            set {
                this.systemFileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceFileFormat {
            get {
                return this.deviceFileFormatField;
            }
            set {
                this.deviceFileFormatField = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementDeviceTypeOptions deviceManagementDeviceTypeOptions {
            get {
                return this.deviceManagementDeviceTypeOptionsField;
            }
            set {
                this.deviceManagementDeviceTypeOptionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeviceManagementDeviceTypeModifyOptions {
        
        private DeviceAccessProtocol deviceAccessProtocolField;
        
        private bool deviceAccessProtocolFieldSpecified;
        
        private DeviceManagementTagMode tagModeField;
        
        private bool tagModeFieldSpecified;
        
        private string tagSetField;
        
        private bool allowDeviceProfileCustomTagSetField;
        
        private bool allowDeviceProfileCustomTagSetFieldSpecified;
        
        private bool allowGroupCustomTagSetField;
        
        private bool allowGroupCustomTagSetFieldSpecified;
        
        private bool sendEmailUponResetFailureField;
        
        private bool sendEmailUponResetFailureFieldSpecified;
        
        private string deviceAccessNetAddressField;
        
        private System.Nullable<int> deviceAccessPortField;
        
        private bool deviceAccessPortFieldSpecified;
        
        private string deviceAccessContextField;
        
        private string defaultDeviceLanguageField;
        
        private string defaultDeviceEncodingField;
        
        private DeviceManagementUserNamePassword accessDeviceCredentialsField;
        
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
        public DeviceAccessProtocol deviceAccessProtocol {
            get {
                return this.deviceAccessProtocolField;
            }
            set {
                this.deviceAccessProtocolField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceAccessProtocolSpecified {
            get {
                return this.deviceAccessProtocolFieldSpecified;
            }
            set {
                this.deviceAccessProtocolFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementTagMode tagMode {
            get {
                return this.tagModeField;
            }
            set {
                this.tagModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tagModeSpecified {
            get {
                return this.tagModeFieldSpecified;
            }
            set {
                this.tagModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string tagSet {
            get {
                return this.tagSetField;
            }
            set {
                this.tagSetField = value;
            }
        }
        
        /// <remarks/>
        public bool allowDeviceProfileCustomTagSet {
            get {
                return this.allowDeviceProfileCustomTagSetField;
            }
            set {
                this.allowDeviceProfileCustomTagSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowDeviceProfileCustomTagSetSpecified {
            get {
                return this.allowDeviceProfileCustomTagSetFieldSpecified;
            }
            set {
                this.allowDeviceProfileCustomTagSetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowGroupCustomTagSet {
            get {
                return this.allowGroupCustomTagSetField;
            }
            set {
                this.allowGroupCustomTagSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowGroupCustomTagSetSpecified {
            get {
                return this.allowGroupCustomTagSetFieldSpecified;
            }
            set {
                this.allowGroupCustomTagSetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool sendEmailUponResetFailure {
            get {
                return this.sendEmailUponResetFailureField;
            }
            set {
                this.sendEmailUponResetFailureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendEmailUponResetFailureSpecified {
            get {
                return this.sendEmailUponResetFailureFieldSpecified;
            }
            set {
                this.sendEmailUponResetFailureFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string deviceAccessNetAddress {
            get {
                return this.deviceAccessNetAddressField;
            }
            set {
                this.deviceAccessNetAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> deviceAccessPort {
            get {
                return this.deviceAccessPortField;
            }
            set {
                this.deviceAccessPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceAccessPortSpecified {
            get {
                return this.deviceAccessPortFieldSpecified;
            }
            set {
                this.deviceAccessPortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string deviceAccessContext {
            get {
                return this.deviceAccessContextField;
            }
            set {
                this.deviceAccessContextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string defaultDeviceLanguage {
            get {
                return this.defaultDeviceLanguageField;
            }
            set {
                this.defaultDeviceLanguageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string defaultDeviceEncoding {
            get {
                return this.defaultDeviceEncodingField;
            }
            set {
                this.defaultDeviceEncodingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DeviceManagementUserNamePassword accessDeviceCredentials {
            get {
                return this.accessDeviceCredentialsField;
            }
            set {
                this.accessDeviceCredentialsField = value;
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
    public partial class CPEDeviceModifyOptions {
        
        private bool enableMonitoringField;
        
        private bool enableMonitoringFieldSpecified;
        
        private System.Nullable<CPEDeviceResetEventType> resetEventField;
        
        private bool resetEventFieldSpecified;
        
        private DeviceManagementDeviceTypeModifyOptions deviceManagementDeviceTypeOptionsField;
        
        /// <remarks/>
        public bool enableMonitoring {
            get {
                return this.enableMonitoringField;
            }
            set {
                this.enableMonitoringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMonitoringSpecified {
            get {
                return this.enableMonitoringFieldSpecified;
            }
            set {
                this.enableMonitoringFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<CPEDeviceResetEventType> resetEvent {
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
        public DeviceManagementDeviceTypeModifyOptions deviceManagementDeviceTypeOptions {
            get {
                return this.deviceManagementDeviceTypeOptionsField;
            }
            set {
                this.deviceManagementDeviceTypeOptionsField = value;
            }
        }
    }
}
