namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemSIPDeviceTypeFileAddRequest18 : OCIRequest {
        
        private string deviceTypeField;
        
        private string fileFormatField;
        
        private string remoteFileFormatField;
        
        private DeviceManagementFileCategory fileCategoryField;
        
        private DeviceManagementFileCustomization fileCustomizationField;
        
        private DeviceTypeFileEnhancedConfigurationMode fileSourceField;
        
        private FileResource uploadFileField;
        
        private bool useHttpDigestAuthenticationField;
        
        private bool macBasedFileAuthenticationField;
        
        private bool userNamePasswordFileAuthenticationField;
        
        private bool macInNonRequestURIField;
        
        private string macFormatInNonRequestURIField;
        
        private bool allowHttpField;
        
        private bool allowHttpsField;
        
        private bool allowTftpField;
        
        private bool enableCachingField;
        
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
        public DeviceManagementFileCustomization fileCustomization {
            get {
                return this.fileCustomizationField;
            }
            set {
                this.fileCustomizationField = value;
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
        
        /// <remarks/>
        public bool allowHttp {
            get {
                return this.allowHttpField;
            }
            set {
                this.allowHttpField = value;
            }
        }
        
        /// <remarks/>
        public bool allowHttps {
            get {
                return this.allowHttpsField;
            }
            set {
                this.allowHttpsField = value;
            }
        }
        
        /// <remarks/>
        public bool allowTftp {
            get {
                return this.allowTftpField;
            }
            set {
                this.allowTftpField = value;
            }
        }
        
        /// <remarks/>
        public bool enableCaching {
            get {
                return this.enableCachingField;
            }
            set {
                this.enableCachingField = value;
            }
        }
    }
}
