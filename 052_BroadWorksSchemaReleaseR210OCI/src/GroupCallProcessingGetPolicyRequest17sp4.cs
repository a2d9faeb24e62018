using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Get the group call processing policy. All administrators are authorized to perform the operation. 
    /// The response is either GroupCallProcessingGetPolicyResponse17sp4 or ErrorResponse.
    /// </summary>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupCallProcessingGetPolicyRequest17sp4 : OCIRequest
    {
        private string serviceProviderIdField;
        private string groupIdField;

        /// <summary>
        /// An identifier for the Service Provider.
        /// </summary>
        [XmlElement(DataType = "token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }

        /// <summary>
        /// An identifier for the Group.
        /// </summary>
        [XmlElement(DataType = "token")]
        public string groupId
        {
            get
            {
                return this.groupIdField;
            }
            set
            {
                this.groupIdField = value;
            }
        }
    }
}
