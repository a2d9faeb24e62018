using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request a Hunt Group service instance.
    /// The response is either GroupHuntGroupGetInstanceResponse17 or ErrorResponse.
    /// </summary>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupHuntGroupGetInstanceRequest17 : OCIRequest
    {
        private string serviceUserIdField;

        /// <summary>
        /// An identifier of the Hunt Group Service instance.
        /// The maximum field size is 161 characters.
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
