namespace Brivevan.Common.Domain.Model.Infrastructure.Deployment
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schema.brivevan.com/")]
    public partial class DeployWindowsClusterRequest : DeployData {
        
        private Cluster clusterField;
        
        private string clusterDisplayNameField;
        
        private string resourceField;
        
        public Cluster Cluster {
            get {
                return this.clusterField;
            }
            set {
                this.clusterField = value;
            }
        }
        
        public string ClusterDisplayName {
            get {
                return this.clusterDisplayNameField;
            }
            set {
                this.clusterDisplayNameField = value;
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
