namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApacheInstanceFailure))]
    public class ApacheInstance {
        
        private Application applicationCurrentlyUsedField;
        
        private Application applicationSelectedField;
        
        private string filePathField;
        
        private InstallationState installationStateField;
        
        private ApplicationVersion javaVersionField;
        
        private string javaRuntimeEnvironmentPathField;
        
        private int javaIntialMemoryPoolSizeMbField;
        
        private int javaMaximumMemoryPoolSizeMbField;
        
        private string nameField;
        
        private ApacheUser adminUserField;
        
        private ApacheServer serverField;
        
        private ApacheConnector[] connectorsField;
        
        private FileInfo[] sharedLibrariesField;
        
        public Application ApplicationCurrentlyUsed {
            get {
                return this.applicationCurrentlyUsedField;
            }
            set {
                this.applicationCurrentlyUsedField = value;
            }
        }
        
        public Application ApplicationSelected {
            get {
                return this.applicationSelectedField;
            }
            set {
                this.applicationSelectedField = value;
            }
        }
        
        public string FilePath {
            get {
                return this.filePathField;
            }
            set {
                this.filePathField = value;
            }
        }
        
        public InstallationState InstallationState {
            get {
                return this.installationStateField;
            }
            set {
                this.installationStateField = value;
            }
        }
        
        public ApplicationVersion JavaVersion {
            get {
                return this.javaVersionField;
            }
            set {
                this.javaVersionField = value;
            }
        }
        
        public string JavaRuntimeEnvironmentPath {
            get {
                return this.javaRuntimeEnvironmentPathField;
            }
            set {
                this.javaRuntimeEnvironmentPathField = value;
            }
        }
        
        public int JavaIntialMemoryPoolSizeMb {
            get {
                return this.javaIntialMemoryPoolSizeMbField;
            }
            set {
                this.javaIntialMemoryPoolSizeMbField = value;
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
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        public ApacheServer Server {
            get {
                return this.serverField;
            }
            set {
                this.serverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Connectors")]
        public ApacheConnector[] Connectors {
            get {
                return this.connectorsField;
            }
            set {
                this.connectorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SharedLibraries")]
        public FileInfo[] SharedLibraries {
            get {
                return this.sharedLibrariesField;
            }
            set {
                this.sharedLibrariesField = value;
            }
        }
    }
}
