using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderEnhancedCallLogsGetRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
    }
}
