namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to ServiceProviderRoutingProfileGetRequest.
    ///Contains the routing profile of the Service Provider.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderRoutingProfileGetResponse : OCIDataResponse {
        
        private string routingProfileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string routingProfile {
            get {
                return this.routingProfileField;
            }
            set {
                this.routingProfileField = value;
            }
        }
    }
}
