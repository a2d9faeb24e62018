namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class GetCustomersZyDbLicenseResponse : DeployData {
        
        private DatabaseLicense[] licensesField;
        
        private DatabaseFailure[] failuresField;
        
        [System.Xml.Serialization.XmlElementAttribute("Licenses")]
        public DatabaseLicense[] Licenses {
            get {
                return this.licensesField;
            }
            set {
                this.licensesField = value;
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
