namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class DeployApacheInstanceConfigurationsRequest : DeployData {
        
        private SQLConfig masterSqlConfigField;
        
        private ApplicationJarIdentifier[] librariesField;
        
        private ApacheInstance[] apacheInstancesField;
        
        private string resourceField;
        
        private CustomerService[] apacheTomcatApplicationsField;
        
        public SQLConfig MasterSqlConfig {
            get {
                return this.masterSqlConfigField;
            }
            set {
                this.masterSqlConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Libraries")]
        public ApplicationJarIdentifier[] Libraries {
            get {
                return this.librariesField;
            }
            set {
                this.librariesField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("ApacheTomcatApplications")]
        public CustomerService[] ApacheTomcatApplications {
            get {
                return this.apacheTomcatApplicationsField;
            }
            set {
                this.apacheTomcatApplicationsField = value;
            }
        }
    }
}
