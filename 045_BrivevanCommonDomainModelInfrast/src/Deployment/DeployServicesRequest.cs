namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class DeployServicesRequest : DeployData {
        
        private SQLConfig[] databaseConfigsField;
        
        private CustomerService[] deployServicesField;
        
        private ApplicationIdentifier[] availableFrameworksField;
        
        private ApacheInstance[] apacheInstancesField;
        
        private string resourceField;
        
        [System.Xml.Serialization.XmlElementAttribute("DatabaseConfigs")]
        public SQLConfig[] DatabaseConfigs {
            get {
                return this.databaseConfigsField;
            }
            set {
                this.databaseConfigsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DeployServices")]
        public CustomerService[] DeployServices {
            get {
                return this.deployServicesField;
            }
            set {
                this.deployServicesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AvailableFrameworks")]
        public ApplicationIdentifier[] AvailableFrameworks {
            get {
                return this.availableFrameworksField;
            }
            set {
                this.availableFrameworksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ApacheInstances")]
        public ApacheInstance[] ApacheInstances {
            get {
                return this.apacheInstancesField;
            }
            set {
                this.apacheInstancesField = value;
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
