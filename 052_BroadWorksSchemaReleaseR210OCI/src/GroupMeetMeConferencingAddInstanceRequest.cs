using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request to add a new Meet Me Conferencing service instance to the system.
    /// The response is either a Success or an ErrorResponse.
    /// </summary>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupMeetMeConferencingAddInstanceRequest : OCIRequest
    {
        private string serviceProviderIdField;
        private string groupIdField;
        private string serviceUserIdField;
        private ServiceInstanceAddProfile serviceInstanceProfileField;
        private MeetMeConferencingConferencePorts allocatedPortsField;
        private string networkClassOfServiceField;
        private bool allowIndividualOutDialField;
        private string operatorNumberField;
        private string[] conferenceHostUserIdField;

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

        /// <summary>
        /// An identifier of the Conferencing Service instance. Limit is 161 (an email address style userId).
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

        /// <summary>
        /// Profile information for the Meet Me Conferencing service instance.
        /// </summary>
        public ServiceInstanceAddProfile serviceInstanceProfile
        {
            get
            {
                return this.serviceInstanceProfileField;
            }
            set
            {
                this.serviceInstanceProfileField = value;
            }
        }

        /// <summary>
        /// The Meet Me Conferencing Point profile and port information.
        /// </summary>
        public MeetMeConferencingConferencePorts allocatedPorts
        {
            get
            {
                return this.allocatedPortsField;
            }
            set
            {
                this.allocatedPortsField = value;
            }
        }

        /// <summary>
        /// Optional network class of service name. All network class of service names and default values are established by administrative command.
        /// </summary>
        [XmlElement(DataType = "token")]
        public string networkClassOfService
        {
            get
            {
                return this.networkClassOfServiceField;
            }
            set
            {
                this.networkClassOfServiceField = value;
            }
        }

        /// <summary>
        /// Indicates whether individual out dialing is allowed for participants who are external to the group.
        /// </summary>
        public bool allowIndividualOutDial
        {
            get
            {
                return this.allowIndividualOutDialField;
            }
            set
            {
                this.allowIndividualOutDialField = value;
            }
        }

        /// <summary>
        /// This is an extension number for the operator. The operator allows participants, who have entered an invalid password, to connect via the operator.  If defined, the operatorNumber must be part of the same group as the Meet Me Conferencing Service instance. 
        /// </summary>
        [XmlElement(DataType = "token")]
        public string operatorNumber
        {
            get
            {
                return this.operatorNumberField;
            }
            set
            {
                this.operatorNumberField = value;
            }
        }

        /// <summary>
        /// A system administrator can specify user IDs as conference hosts to a Meet Me Conferencing conference bridge. These users have some non-chargeable permission to some conference services. The number of conference hosts may be unlimited.
        /// </summary>
        [XmlElement("conferenceHostUserId", DataType = "token")]
        public string[] conferenceHostUserId
        {
            get
            {
                return this.conferenceHostUserIdField;
            }
            set
            {
                this.conferenceHostUserIdField = value;
            }
        }
    }
}
