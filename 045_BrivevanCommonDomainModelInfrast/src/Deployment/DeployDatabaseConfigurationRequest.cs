namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class DeployDatabaseConfigurationRequest : DeployData {
        
        private CustomerService[] servicesField;
        
        private SQLConfig[] availableDatabaseConfigsField;
        
        private string resourceField;
        
        [System.Xml.Serialization.XmlElementAttribute("Services")]
        public CustomerService[] Services {
            get {
                return this.servicesField;
            }
            set {
                this.servicesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AvailableDatabaseConfigs")]
        public SQLConfig[] AvailableDatabaseConfigs {
            get {
                return this.availableDatabaseConfigsField;
            }
            set {
                this.availableDatabaseConfigsField = value;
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
