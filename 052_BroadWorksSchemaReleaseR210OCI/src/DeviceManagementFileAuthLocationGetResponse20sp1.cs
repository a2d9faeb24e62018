using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeviceManagementFileAuthLocationGetResponse20sp1 : OCIDataResponse
    {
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
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string fileRepositoryUserName { get { return this.fileRepositoryUserNameField; } set { this.fileRepositoryUserNameField = value; } }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string fileRepositoryPassword { get { return this.fileRepositoryPasswordField; } set { this.fileRepositoryPasswordField = value; } }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string netAddress { get { return this.netAddressField; } set { this.netAddressField = value; } }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string remoteFileFormat { get { return this.remoteFileFormatField; } set { this.remoteFileFormatField = value; } }
        public int portNumber { get { return this.portNumberField; } set { this.portNumberField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portNumberSpecified { get { return this.portNumberFieldSpecified; } set { this.portNumberFieldSpecified = value; } }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string rootDirectory { get { return this.rootDirectoryField; } set { this.rootDirectoryField = value; } }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string cpeFileDirectory { get { return this.cpeFileDirectoryField; } set { this.cpeFileDirectoryField = value; } }
        public bool secure { get { return this.secureField; } set { this.secureField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secureSpecified { get { return this.secureFieldSpecified; } set { this.secureFieldSpecified = value; } }
        public bool macInNonRequestURI { get { return this.macInNonRequestURIField; } set { this.macInNonRequestURIField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macInNonRequestURISpecified { get { return this.macInNonRequestURIFieldSpecified; } set { this.macInNonRequestURIFieldSpecified = value; } }
        public bool macInCert { get { return this.macInCertField; } set { this.macInCertField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macInCertSpecified { get { return this.macInCertFieldSpecified; } set { this.macInCertFieldSpecified = value; } }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string macFormatInNonRequestURI { get { return this.macFormatInNonRequestURIField; } set { this.macFormatInNonRequestURIField = value; } }
        public bool useHttpDigestAuthentication { get { return this.useHttpDigestAuthenticationField; } set { this.useHttpDigestAuthenticationField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useHttpDigestAuthenticationSpecified { get { return this.useHttpDigestAuthenticationFieldSpecified; } set { this.useHttpDigestAuthenticationFieldSpecified = value; } }
        public bool macBasedFileAuthentication { get { return this.macBasedFileAuthenticationField; } set { this.macBasedFileAuthenticationField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macBasedFileAuthenticationSpecified { get { return this.macBasedFileAuthenticationFieldSpecified; } set { this.macBasedFileAuthenticationFieldSpecified = value; } }
        public bool userNamePasswordFileAuthentication { get { return this.userNamePasswordFileAuthenticationField; } set { this.userNamePasswordFileAuthenticationField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userNamePasswordFileAuthenticationSpecified { get { return this.userNamePasswordFileAuthenticationFieldSpecified; } set { this.userNamePasswordFileAuthenticationFieldSpecified = value; } }
        public bool completionNotification { get { return this.completionNotificationField; } set { this.completionNotificationField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completionNotificationSpecified { get { return this.completionNotificationFieldSpecified; } set { this.completionNotificationFieldSpecified = value; } }
        public DeviceManagementFileCategory fileCategory { get { return this.fileCategoryField; } set { this.fileCategoryField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileCategorySpecified { get { return this.fileCategoryFieldSpecified; } set { this.fileCategoryFieldSpecified = value; } }
        public bool enableCaching { get { return this.enableCachingField; } set { this.enableCachingField = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCachingSpecified { get { return this.enableCachingFieldSpecified; } set { this.enableCachingFieldSpecified = value; } }
    }
}
