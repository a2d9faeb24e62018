namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class DeploySwitchResourcesRequest : DeployData {
        
        private ApplicationIdentifier[] resourcesField;
        
        private LanguageApplicationIdentifier[] mediaLanguagesField;
        
        private SQLConfig masterDatabaseConfigField;
        
        private string adminCliAddressField;
        
        private int adminCliPortField;
        
        private bool adminCliSecureField;
        
        private string adminCliUserNameField;
        
        private string adminCliPasswordField;
        
        private string resourceField;
        
        [System.Xml.Serialization.XmlElementAttribute("Resources")]
        public ApplicationIdentifier[] Resources {
            get {
                return this.resourcesField;
            }
            set {
                this.resourcesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MediaLanguages")]
        public LanguageApplicationIdentifier[] MediaLanguages {
            get {
                return this.mediaLanguagesField;
            }
            set {
                this.mediaLanguagesField = value;
            }
        }
        
        public SQLConfig MasterDatabaseConfig {
            get {
                return this.masterDatabaseConfigField;
            }
            set {
                this.masterDatabaseConfigField = value;
            }
        }
        
        public string AdminCliAddress {
            get {
                return this.adminCliAddressField;
            }
            set {
                this.adminCliAddressField = value;
            }
        }
        
        public int AdminCliPort {
            get {
                return this.adminCliPortField;
            }
            set {
                this.adminCliPortField = value;
            }
        }
        
        public bool AdminCliSecure {
            get {
                return this.adminCliSecureField;
            }
            set {
                this.adminCliSecureField = value;
            }
        }
        
        public string AdminCliUserName {
            get {
                return this.adminCliUserNameField;
            }
            set {
                this.adminCliUserNameField = value;
            }
        }
        
        public string AdminCliPassword {
            get {
                return this.adminCliPasswordField;
            }
            set {
                this.adminCliPasswordField = value;
            }
        }
        
        public string Resource {
            get {
                return this.resourceField;
            }
            set {
                this.resourceField = value;
            }
        }
    }
}
