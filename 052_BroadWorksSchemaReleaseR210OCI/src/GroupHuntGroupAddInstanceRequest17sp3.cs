using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request to add a new Hunt  Group service instance in the group.
    /// The response is either a SuccessResponse or an ErrorResponse.
    /// </summary>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupHuntGroupAddInstanceRequest17sp3 : OCIRequest
    {
        private string serviceProviderIdField;
        private string groupIdField;
        private string serviceUserIdField;
        private ServiceInstanceAddProfile serviceInstanceProfileField;
        private HuntPolicy policyField;
        private bool huntAfterNoAnswerField;
        private int noAnswerNumberOfRingsField;
        private bool forwardAfterTimeoutField;
        private int forwardTimeoutSecondsField;
        private string forwardToPhoneNumberField;
        private string[] agentUserIdField;
        private bool allowCallWaitingForAgentsField;
        private bool useSystemHuntGroupCLIDSettingField;
        private bool includeHuntGroupNameInCLIDField;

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

        /// <summary>
        /// Profile information for the Hunt Group service instance.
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
        /// The distribution policy for the hunt group.
        /// The maximum field size is 40 characters.
        /// </summary>
        public HuntPolicy policy
        {
            get
            {
                return this.policyField;
            }
            set
            {
                this.policyField = value;
            }
        }

        /// <summary>
        /// Indicates if hunting is done after a no answer.
        /// </summary>
        public bool huntAfterNoAnswer
        {
            get
            {
                return this.huntAfterNoAnswerField;
            }
            set
            {
                this.huntAfterNoAnswerField = value;
            }
        }

        /// <summary>
        /// The number of rings to wait before hunting.
        /// </summary>
        public int noAnswerNumberOfRings
        {
            get
            {
                return this.noAnswerNumberOfRingsField;
            }
            set
            {
                this.noAnswerNumberOfRingsField = value;
            }
        }

        /// <summary>
        /// Indicates if a no-answer call should be forwarded after a system configurable timeout.
        /// </summary>
        public bool forwardAfterTimeout
        {
            get
            {
                return this.forwardAfterTimeoutField;
            }
            set
            {
                this.forwardAfterTimeoutField = value;
            }
        }

        /// <summary>
        /// Number of seconds to wait before forwarding a no-answer call.
        /// Valid values are 1 - 120.
        /// </summary>
        public int forwardTimeoutSeconds
        {
            get
            {
                return this.forwardTimeoutSecondsField;
            }
            set
            {
                this.forwardTimeoutSecondsField = value;
            }
        }

        /// <summary>
        /// A valid telephone number.
        /// The maximum field size is 31 characters.
        /// </summary>
        [XmlElement(DataType = "token")]
        public string forwardToPhoneNumber
        {
            get
            {
                return this.forwardToPhoneNumberField;
            }
            set
            {
                this.forwardToPhoneNumberField = value;
            }
        }

        /// <summary>
        /// A valid user identifier, userId, of a user in the Service Provider or Enterprise that will be made an agent in this hunt group.
        /// Maximum of 64 instances.
        /// </summary>
        [XmlElement("agentUserId", DataType = "token")]
        public string[] agentUserId
        {
            get
            {
                return this.agentUserIdField;
            }
            set
            {
                this.agentUserIdField = value;
            }
        }

        /// <summary>
        /// Indicates call waiting is activated for the hunt agents.
        /// </summary>
        public bool allowCallWaitingForAgents
        {
            get
            {
                return this.allowCallWaitingForAgentsField;
            }
            set
            {
                this.allowCallWaitingForAgentsField = value;
            }
        }

        /// <summary>
        /// Indicates if this hunt group should use the system Hunt Group's CLID settings.
        /// </summary>
        public bool useSystemHuntGroupCLIDSetting
        {
            get
            {
                return this.useSystemHuntGroupCLIDSettingField;
            }
            set
            {
                this.useSystemHuntGroupCLIDSettingField = value;
            }
        }

        /// <summary>
        /// Indicates if a hunt group's name should be included in the CLID.
        /// </summary>
        public bool includeHuntGroupNameInCLID
        {
            get
            {
                return this.includeHuntGroupNameInCLIDField;
            }
            set
            {
                this.includeHuntGroupNameInCLIDField = value;
            }
        }
    }
}
