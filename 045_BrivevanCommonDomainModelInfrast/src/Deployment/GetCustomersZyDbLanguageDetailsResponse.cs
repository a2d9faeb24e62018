namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class GetCustomersZyDbLanguageDetailsResponse : DeployData {
        
        private LanguageDetails[] languageDetailsField;
        
        private DatabaseFailure[] failuresField;
        
        [System.Xml.Serialization.XmlElementAttribute("LanguageDetails")]
        public LanguageDetails[] LanguageDetails {
            get {
                return this.languageDetailsField;
            }
            set {
                this.languageDetailsField = value;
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
