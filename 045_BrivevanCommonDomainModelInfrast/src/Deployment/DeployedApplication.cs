namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeployedTomcatApplication))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeployedApacheTomcatApplication))]
    public partial class DeployedApplication : Application {
        
        private string serviceKeyField;
        
        private string customerIDField;
        
        private string instanceNameField;
        
        private string serviceDisplayNameField;
        
        private string serviceNameField;
        
        private ApplicationStartup startupField;
        
        private ApplicationState stateField;

        public string ServiceKey {
            get {
                return this.serviceKeyField;
            }
            set {
                this.serviceKeyField = value;
            }
        }
        
        public string CustomerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
            }
        }
        
        public string InstanceName {
            get {
                return this.instanceNameField;
            }
            set {
                this.instanceNameField = value;
            }
        }
        
        public string ServiceDisplayName {
            get {
                return this.serviceDisplayNameField;
            }
            set {
                this.serviceDisplayNameField = value;
            }
        }
        
        public string ServiceName {
            get {
                return this.serviceNameField;
            }
            set {
                this.serviceNameField = value;
            }
        }
        
        public ApplicationStartup Startup {
            get {
                return this.startupField;
            }
            set {
                this.startupField = value;
            }
        }
        
        public ApplicationState State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
}
