namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request the service provider call processing policy settings.
    /// The response is either ServiceProviderCallProcessingGetPolicyResponse17 or ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class ServiceProviderCallProcessingGetPolicyRequest17 : OCIRequest
    {
        private string serviceProviderIdField;

        /// <remarks/>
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
