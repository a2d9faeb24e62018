namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Get the policy settings for the administrator.
    /// The response is either ServiceProviderAdminGetPolicyResponse17 or ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class ServiceProviderAdminGetPolicyRequest17 : OCIRequest
    {
        private string userIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
}
