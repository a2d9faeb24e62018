using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request for the Meet Me Conferencing service instance settings.
    /// The response is either GroupMeetMeConferencingGetInstanceResponse17 or ErrorResponse.
    /// </summary>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupMeetMeConferencingGetInstanceRequest : OCIRequest
    {
        private string serviceUserIdField;

        /// <summary>
        /// An identifier of the Group Meet Me Conferencing Service instance. The serviceUserId may be associated with the service through the user, group, or enterprise meet me pools.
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
