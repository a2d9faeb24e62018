namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class DeployRscMediaLanguagesRequest : DeployData {
        
        private string rscAddressField;
        
        private int rscPortField;
        
        private LanguageApplicationIdentifier[] mediaLanguagesField;
        
        private SQLConfig masterDatabaseConfigField;
        
        public string RscAddress {
            get {
                return this.rscAddressField;
            }
            set {
                this.rscAddressField = value;
            }
        }
        
        public int RscPort {
            get {
                return this.rscPortField;
            }
            set {
                this.rscPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MediaLanguages")]
        public LanguageApplicationIdentifier[] MediaLanguages {
            get {
                return this.mediaLanguagesField;
            }
            set {
                this.mediaLanguagesField = value;
            }
        }
        
        public SQLConfig MasterDatabaseConfig {
            get {
                return this.masterDatabaseConfigField;
            }
            set {
                this.masterDatabaseConfigField = value;
            }
        }
    }
}
