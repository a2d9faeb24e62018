namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeviceManagementDeviceTypeOptionsRead21sp1 {
        
        private DeviceAccessProtocol16 deviceAccessProtocolField;
        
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
        
        private bool macInCertField;
        
        private string macFormatInNonRequestURIField;
        
        /// <remarks/>
        public DeviceAccessProtocol16 deviceAccessProtocol {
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
        public bool macInCert {
            get {
                return this.macInCertField;
            }
            set {
                this.macInCertField = value;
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
}
