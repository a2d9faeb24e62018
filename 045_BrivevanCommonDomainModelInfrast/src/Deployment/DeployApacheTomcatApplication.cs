namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class DeployApacheTomcatApplication : DeployApplication {
        
        private string javaRuntimeEnvironmentPathField;

        public string JavaRuntimeEnvironmentPath {
            get {
                return this.javaRuntimeEnvironmentPathField;
            }
            set {
                this.javaRuntimeEnvironmentPathField = value;
            }
        }
    }
}
