using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request the Group Paging service  instance.
    /// The response is either GroupGroupPagingGetInstanceResponse or  ErrorResponse.
    /// </summary>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupGroupPagingGetInstanceRequest : OCIRequest
    {
        private string serviceUserIdField;

        /// <summary>
        /// An identifier of the Group Paging service instance.
        /// </summary>
        [XmlElement(DataType = "token")]
        public string serviceUserId
        {
            get
            {
                return this.serviceUserIdField;
            }
            set
            {
                this.serviceUserIdField = value;
            }
        }
    }
}
