using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PublicClusterGetFullyQualifiedDomainNameResponse : OCIDataResponse {
        
        private string publicClusterFQDNField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string publicClusterFQDN {
            get {
                return this.publicClusterFQDNField;
            }
            set {
                this.publicClusterFQDNField = value;
            }
        }
    }
}
