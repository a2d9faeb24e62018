namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request to get Voice Portal parameters on group-level.
    /// 
    /// The response is either GroupVoiceMessagingGroupGetVoicePortalResponse17 or ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class GroupVoiceMessagingGroupGetVoicePortalRequest17 : OCIRequest
    {
        private string serviceProviderIdField;

        private string groupIdField;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
    }
}
