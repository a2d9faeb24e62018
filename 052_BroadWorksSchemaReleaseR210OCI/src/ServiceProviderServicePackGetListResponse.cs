namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Response to a ServiceProviderServicePackGetListRequest .
    ///Contains the list of service pack names definedfor a service provider.
    ///The response is either a ServiceProviderServicePackGetListResponse or an ErrorResponse.
    ///The following elements are only used in AS data mode:
    ///   servicePackName.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderServicePackGetListResponse : OCIDataResponse {
        
        private string[] servicePackNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("servicePackName", DataType="token")]
        public string[] servicePackName {
            get {
                return this.servicePackNameField;
            }
            set {
                this.servicePackNameField = value;
            }
        }
    }
}
