using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to the DeviceManagementFileAuthLocationGetRequest21sp1.
    /// Gets the existing device management configurations of device management file auth locations.
    /// </summary>
    /// <remarks>
    /// The following elements are only used in AS data mode and not present in XS data mode:
    ///   fileCategory
    ///   enableCaching
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeviceManagementFileAuthLocationGetResponse21sp1 : OCIDataResponse
    {
        private DeviceManagementFileAuthenticationStatus statusField;

        private bool statusFieldSpecified;

        private string fileRepositoryUserNameField;

        private string fileRepositoryPasswordField;

        private string netAddressField;

        private string remoteFileFormatField;

        private int portNumberField;

        private bool portNumberFieldSpecified;

        private string rootDirectoryField;

        private string cpeFileDirectoryField;

        private bool secureField;

        private bool secureFieldSpecified;

        private bool macInNonRequestURIField;

        private bool macInNonRequestURIFieldSpecified;

        private bool macInCertField;

        private bool macInCertFieldSpecified;

        private string macFormatInNonRequestURIField;

        private bool useHttpDigestAuthenticationField;

        private bool useHttpDigestAuthenticationFieldSpecified;

        private bool macBasedFileAuthenticationField;

        private bool macBasedFileAuthenticationFieldSpecified;

        private bool userNamePasswordFileAuthenticationField;

        private bool userNamePasswordFileAuthenticationFieldSpecified;

        private bool completionNotificationField;

        private bool completionNotificationFieldSpecified;

        private DeviceManagementFileCategory fileCategoryField;

        private bool fileCategoryFieldSpecified;

        private bool enableCachingField;

        private bool enableCachingFieldSpecified;

        private bool notifyFileUploadField;

        private bool notifyFileUploadFieldSpecified;

        /// <remarks/>
        public DeviceManagementFileAuthenticationStatus status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string fileRepositoryUserName
        {
            get
            {
                return this.fileRepositoryUserNameField;
            }
            set
            {
                this.fileRepositoryUserNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string fileRepositoryPassword
        {
            get
            {
                return this.fileRepositoryPasswordField;
            }
            set
            {
                this.fileRepositoryPasswordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string netAddress
        {
            get
            {
                return this.netAddressField;
            }
            set
            {
                this.netAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string remoteFileFormat
        {
            get
            {
                return this.remoteFileFormatField;
            }
            set
            {
                this.remoteFileFormatField = value;
            }
        }

        /// <remarks/>
        public int portNumber
        {
            get
            {
                return this.portNumberField;
            }
            set
            {
                this.portNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portNumberSpecified
        {
            get
            {
                return this.portNumberFieldSpecified;
            }
            set
            {
                this.portNumberFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string rootDirectory
        {
            get
            {
                return this.rootDirectoryField;
            }
            set
            {
                this.rootDirectoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string cpeFileDirectory
        {
            get
            {
                return this.cpeFileDirectoryField;
            }
            set
            {
                this.cpeFileDirectoryField = value;
            }
        }

        /// <remarks/>
        public bool secure
        {
            get
            {
                return this.secureField;
            }
            set
            {
                this.secureField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secureSpecified
        {
            get
            {
                return this.secureFieldSpecified;
            }
            set
            {
                this.secureFieldSpecified = value;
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
        public bool macInCert
        {
            get
            {
                return this.macInCertField;
            }
            set
            {
                this.macInCertField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macInCertSpecified
        {
            get
            {
                return this.macInCertFieldSpecified;
            }
            set
            {
                this.macInCertFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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
        public bool completionNotification
        {
            get
            {
                return this.completionNotificationField;
            }
            set
            {
                this.completionNotificationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completionNotificationSpecified
        {
            get
            {
                return this.completionNotificationFieldSpecified;
            }
            set
            {
                this.completionNotificationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public DeviceManagementFileCategory fileCategory
        {
            get
            {
                return this.fileCategoryField;
            }
            set
            {
                this.fileCategoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileCategorySpecified
        {
            get
            {
                return this.fileCategoryFieldSpecified;
            }
            set
            {
                this.fileCategoryFieldSpecified = value;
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
        public bool notifyFileUpload
        {
            get
            {
                return this.notifyFileUploadField;
            }
            set
            {
                this.notifyFileUploadField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notifyFileUploadSpecified
        {
            get
            {
                return this.notifyFileUploadFieldSpecified;
            }
            set
            {
                this.notifyFileUploadFieldSpecified = value;
            }
        }
    }
}
