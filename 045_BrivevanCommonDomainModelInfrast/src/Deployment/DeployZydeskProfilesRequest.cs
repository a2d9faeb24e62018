namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class DeployZydeskProfilesRequest : DeployData {
        
        private SQLConfig databaseConfigField;
        
        private ZydeskProfile[] profilesField;
        
        private string resourceField;
        
        public SQLConfig DatabaseConfig {
            get {
                return this.databaseConfigField;
            }
            set {
                this.databaseConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Profiles")]
        public ZydeskProfile[] Profiles {
            get {
                return this.profilesField;
            }
            set {
                this.profilesField = value;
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
