namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeployTomcatApplication))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeployApacheTomcatApplication))]
    public partial class DeployApplication : Application {
        
        private SQLConfig sqlConfigField;
        
        private string customerIDField;
        
        private string instanceNameField;
        
        public SQLConfig SqlConfig {
            get {
                return this.sqlConfigField;
            }
            set {
                this.sqlConfigField = value;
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
    }
}
