using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// The response to the PasswordGenerateRequest.
    /// Returns system generated passwords or passcodes.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PasswordGenerateResponse : OCIDataResponse
    {
        private string systemAdministratorPasswordField;

        private string serviceProviderAdministratorPasswordField;

        private string groupAdministratorPasswordField;

        private string userPasswordField;

        private string userPasscodeField;

        private string userSIPAuthenticationPasswordField;

        private string accessDeviceAuthenticationPasswordField;

        private string trunkGroupAuthenticationPasswordField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string systemAdministratorPassword
        {
            get
            {
                return this.systemAdministratorPasswordField;
            }
            set
            {
                this.systemAdministratorPasswordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceProviderAdministratorPassword
        {
            get
            {
                return this.serviceProviderAdministratorPasswordField;
            }
            set
            {
                this.serviceProviderAdministratorPasswordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string groupAdministratorPassword
        {
            get
            {
                return this.groupAdministratorPasswordField;
            }
            set
            {
                this.groupAdministratorPasswordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string userPassword
        {
            get
            {
                return this.userPasswordField;
            }
            set
            {
                this.userPasswordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string userPasscode
        {
            get
            {
                return this.userPasscodeField;
            }
            set
            {
                this.userPasscodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string userSIPAuthenticationPassword
        {
            get
            {
                return this.userSIPAuthenticationPasswordField;
            }
            set
            {
                this.userSIPAuthenticationPasswordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string accessDeviceAuthenticationPassword
        {
            get
            {
                return this.accessDeviceAuthenticationPasswordField;
            }
            set
            {
                this.accessDeviceAuthenticationPasswordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string trunkGroupAuthenticationPassword
        {
            get
            {
                return this.trunkGroupAuthenticationPasswordField;
            }
            set
            {
                this.trunkGroupAuthenticationPasswordField = value;
            }
        }
    }
}
