namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class DeleteDatabasesResponse : DeployData {
        
        private Database[] databasesField;
        
        private DatabaseFailure[] failuresField;
        
        [System.Xml.Serialization.XmlElementAttribute("Databases")]
        public Database[] Databases {
            get {
                return this.databasesField;
            }
            set {
                this.databasesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Failures")]
        public DatabaseFailure[] Failures {
            get {
                return this.failuresField;
            }
            set {
                this.failuresField = value;
            }
        }
    }
}
