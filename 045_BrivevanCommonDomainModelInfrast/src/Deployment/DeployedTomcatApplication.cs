namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class DeployedTomcatApplication : DeployedApplication {
        
        private string apacheInstanceNameField;

        public string ApacheInstanceName {
            get {
                return this.apacheInstanceNameField;
            }
            set {
                this.apacheInstanceNameField = value;
            }
        }
    }
}
