namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PasswordGenerateRequest : OCIRequest
    {
        
        private PasswordForSystemAdministrator systemAdministratorPasswordField;
        
        private PasswordForServiceProviderAdministrator serviceProviderAdministratorPasswordField;
        
        private PasswordForGroupAdministrator groupAdministratorPasswordField;
        
        private PasswordForUser userPasswordField;
        
        private PasswordForAccessDevice accessDeviceAuthenticationPasswordField;
        
        private PasswordForTrunkGroup trunkGroupAuthenticationPasswordField;

        /// <remarks/>
        public PasswordForSystemAdministrator systemAdministratorPassword {
            get {
                return this.systemAdministratorPasswordField;
            }
            set {
                this.systemAdministratorPasswordField = value;
            }
        }
        
        /// <remarks/>
        public PasswordForServiceProviderAdministrator serviceProviderAdministratorPassword {
            get {
                return this.serviceProviderAdministratorPasswordField;
            }
            set {
                this.serviceProviderAdministratorPasswordField = value;
            }
        }
        
        /// <remarks/>
        public PasswordForGroupAdministrator groupAdministratorPassword {
            get {
                return this.groupAdministratorPasswordField;
            }
            set {
                this.groupAdministratorPasswordField = value;
            }
        }
        
        /// <remarks/>
        public PasswordForUser userPassword {
            get {
                return this.userPasswordField;
            }
            set {
                this.userPasswordField = value;
            }
        }
        
        /// <remarks/>
        public PasswordForAccessDevice accessDeviceAuthenticationPassword {
            get {
                return this.accessDeviceAuthenticationPasswordField;
            }
            set {
                this.accessDeviceAuthenticationPasswordField = value;
            }
        }
        
        /// <remarks/>
        public PasswordForTrunkGroup trunkGroupAuthenticationPassword {
            get {
                return this.trunkGroupAuthenticationPasswordField;
            }
            set {
                this.trunkGroupAuthenticationPasswordField = value;
            }
        }
    }
}
