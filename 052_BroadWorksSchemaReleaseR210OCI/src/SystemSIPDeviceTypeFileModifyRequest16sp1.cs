namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeFileModifyRequest16sp1 : OCIRequest
    {
        private string deviceTypeField;

        private string fileFormatField;

        private DeviceManagementFileCustomization fileCustomizationField;

        private bool fileCustomizationFieldSpecified;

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

        private bool allowHttpField;

        private bool allowHttpFieldSpecified;

        private bool allowHttpsField;

        private bool allowHttpsFieldSpecified;

        private bool allowTftpField;

        private bool allowTftpFieldSpecified;

        private bool enableCachingField;

        private bool enableCachingFieldSpecified;

        private bool allowUploadFromDeviceField;

        private bool allowUploadFromDeviceFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType
        {
            get
            {
                return this.deviceTypeField;
            }
            set
            {
                this.deviceTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string fileFormat
        {
            get
            {
                return this.fileFormatField;
            }
            set
            {
                this.fileFormatField = value;
            }
        }

        /// <remarks/>
        public DeviceManagementFileCustomization fileCustomization
        {
            get
            {
                return this.fileCustomizationField;
            }
            set
            {
                this.fileCustomizationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileCustomizationSpecified
        {
            get
            {
                return this.fileCustomizationFieldSpecified;
            }
            set
            {
                this.fileCustomizationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public DeviceTypeFileEnhancedConfigurationMode fileSource
        {
            get
            {
                return this.fileSourceField;
            }
            set
            {
                this.fileSourceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileSourceSpecified
        {
            get
            {
                return this.fileSourceFieldSpecified;
            }
            set
            {
                this.fileSourceFieldSpecified = value;
            }
        }

        /// <remarks/>
        public FileResource uploadFile
        {
            get
            {
                return this.uploadFileField;
            }
            set
            {
                this.uploadFileField = value;
            }
        }

        /// <remarks/>
        public bool useHttpDigestAuthentication
        {
            get
            {
                return this.useHttpDigestAuthenticationField;
            }
            set
            {
                this.useHttpDigestAuthenticationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useHttpDigestAuthenticationSpecified
        {
            get
            {
                return this.useHttpDigestAuthenticationFieldSpecified;
            }
            set
            {
                this.useHttpDigestAuthenticationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool macBasedFileAuthentication
        {
            get
            {
                return this.macBasedFileAuthenticationField;
            }
            set
            {
                this.macBasedFileAuthenticationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macBasedFileAuthenticationSpecified
        {
            get
            {
                return this.macBasedFileAuthenticationFieldSpecified;
            }
            set
            {
                this.macBasedFileAuthenticationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool userNamePasswordFileAuthentication
        {
            get
            {
                return this.userNamePasswordFileAuthenticationField;
            }
            set
            {
                this.userNamePasswordFileAuthenticationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userNamePasswordFileAuthenticationSpecified
        {
            get
            {
                return this.userNamePasswordFileAuthenticationFieldSpecified;
            }
            set
            {
                this.userNamePasswordFileAuthenticationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool macInNonRequestURI
        {
            get
            {
                return this.macInNonRequestURIField;
            }
            set
            {
                this.macInNonRequestURIField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macInNonRequestURISpecified
        {
            get
            {
                return this.macInNonRequestURIFieldSpecified;
            }
            set
            {
                this.macInNonRequestURIFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string macFormatInNonRequestURI
        {
            get
            {
                return this.macFormatInNonRequestURIField;
            }
            set
            {
                this.macFormatInNonRequestURIField = value;
            }
        }

        /// <remarks/>
        public bool allowHttp
        {
            get
            {
                return this.allowHttpField;
            }
            set
            {
                this.allowHttpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowHttpSpecified
        {
            get
            {
                return this.allowHttpFieldSpecified;
            }
            set
            {
                this.allowHttpFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool allowHttps
        {
            get
            {
                return this.allowHttpsField;
            }
            set
            {
                this.allowHttpsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowHttpsSpecified
        {
            get
            {
                return this.allowHttpsFieldSpecified;
            }
            set
            {
                this.allowHttpsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool allowTftp
        {
            get
            {
                return this.allowTftpField;
            }
            set
            {
                this.allowTftpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowTftpSpecified
        {
            get
            {
                return this.allowTftpFieldSpecified;
            }
            set
            {
                this.allowTftpFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool enableCaching
        {
            get
            {
                return this.enableCachingField;
            }
            set
            {
                this.enableCachingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCachingSpecified
        {
            get
            {
                return this.enableCachingFieldSpecified;
            }
            set
            {
                this.enableCachingFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool allowUploadFromDevice
        {
            get
            {
                return this.allowUploadFromDeviceField;
            }
            set
            {
                this.allowUploadFromDeviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowUploadFromDeviceSpecified
        {
            get
            {
                return this.allowUploadFromDeviceFieldSpecified;
            }
            set
            {
                this.allowUploadFromDeviceFieldSpecified = value;
            }
        }
    }
}
