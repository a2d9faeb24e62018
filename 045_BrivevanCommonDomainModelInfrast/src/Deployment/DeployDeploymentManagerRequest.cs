namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class DeployDeploymentManagerRequest : DeployData {
        
        private CustomerService deploymentManagerIdentifierField;
        
        private SQLConfig masterDatabaseConfigField;
        
        public CustomerService DeploymentManagerIdentifier {
            get {
                return this.deploymentManagerIdentifierField;
            }
            set {
                this.deploymentManagerIdentifierField = value;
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
    }
}
