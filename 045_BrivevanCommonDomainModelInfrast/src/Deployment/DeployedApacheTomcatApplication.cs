namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class DeployedApacheTomcatApplication : DeployedApplication {
        
        private ApplicationVersion javaVersionField;
        
        private int serverPortField;
        
        private int httpPortField;
        
        private int ajpPortField;
        
        private System.Nullable<int> httpsPortField;
        
        private string keyStoreFilePathField;
        
        private string keyStorePasswordField;
        
        private ApacheUser adminUserField;
        
        private int javaInitialMemoryPoolSizeMbField;
        
        private int javaMaximumMemoryPoolSizeMbField;

        public ApplicationVersion JavaVersion {
            get {
                return this.javaVersionField;
            }
            set {
                this.javaVersionField = value;
            }
        }
        
        public int ServerPort {
            get {
                return this.serverPortField;
            }
            set {
                this.serverPortField = value;
            }
        }
        
        public int HttpPort {
            get {
                return this.httpPortField;
            }
            set {
                this.httpPortField = value;
            }
        }
        
        public int AjpPort {
            get {
                return this.ajpPortField;
            }
            set {
                this.ajpPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> HttpsPort {
            get {
                return this.httpsPortField;
            }
            set {
                this.httpsPortField = value;
            }
        }
        
        public string KeyStoreFilePath {
            get {
                return this.keyStoreFilePathField;
            }
            set {
                this.keyStoreFilePathField = value;
            }
        }
        
        public string KeyStorePassword {
            get {
                return this.keyStorePasswordField;
            }
            set {
                this.keyStorePasswordField = value;
            }
        }
        
        public ApacheUser AdminUser {
            get {
                return this.adminUserField;
            }
            set {
                this.adminUserField = value;
            }
        }
        
        public int JavaInitialMemoryPoolSizeMb {
            get {
                return this.javaInitialMemoryPoolSizeMbField;
            }
            set {
                this.javaInitialMemoryPoolSizeMbField = value;
            }
        }
        
        public int JavaMaximumMemoryPoolSizeMb {
            get {
                return this.javaMaximumMemoryPoolSizeMbField;
            }
            set {
                this.javaMaximumMemoryPoolSizeMbField = value;
            }
        }
    }
}
