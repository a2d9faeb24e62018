namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class DeleteFileRequest : DeployData {
        
        private string fileField;
        
        private string userNameField;
        
        private string passwordField;
        
        private bool deleteDirectoriesIfEmptyField;
        
        private int levelOfRecursiveDeleteField;
        
        public string File {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public bool DeleteDirectoriesIfEmpty {
            get {
                return this.deleteDirectoriesIfEmptyField;
            }
            set {
                this.deleteDirectoriesIfEmptyField = value;
            }
        }
        
        public int LevelOfRecursiveDelete {
            get {
                return this.levelOfRecursiveDeleteField;
            }
            set {
                this.levelOfRecursiveDeleteField = value;
            }
        }
    }
}
