using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupHuntGroupGetInstanceResponse19sp1 : OCIDataResponse
    {

        private ServiceInstanceReadProfile19sp1 serviceInstanceProfileField;

        private HuntPolicy policyField;

        private bool huntAfterNoAnswerField;

        private int noAnswerNumberOfRingsField;

        private bool forwardAfterTimeoutField;

        private int forwardTimeoutSecondsField;

        private string forwardToPhoneNumberField;

        private OCITable agentUserTableField;

        private bool allowCallWaitingForAgentsField;

        private bool useSystemHuntGroupCLIDSettingField;

        private bool includeHuntGroupNameInCLIDField;

        private bool enableNotReachableForwardingField;

        private string notReachableForwardToPhoneNumberField;

        private bool makeBusyWhenNotReachableField;

        private bool allowMembersToControlGroupBusyField;

        private bool enableGroupBusyField;

        private string networkClassOfServiceField;

        public ServiceInstanceReadProfile19sp1 serviceInstanceProfile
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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

        public OCITable agentUserTable
        {
            get
            {
                return this.agentUserTableField;
            }
            set
            {
                this.agentUserTableField = value;
            }
        }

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

        public bool enableNotReachableForwarding
        {
            get
            {
                return this.enableNotReachableForwardingField;
            }
            set
            {
                this.enableNotReachableForwardingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string notReachableForwardToPhoneNumber
        {
            get
            {
                return this.notReachableForwardToPhoneNumberField;
            }
            set
            {
                this.notReachableForwardToPhoneNumberField = value;
            }
        }

        public bool makeBusyWhenNotReachable
        {
            get
            {
                return this.makeBusyWhenNotReachableField;
            }
            set
            {
                this.makeBusyWhenNotReachableField = value;
            }
        }

        public bool allowMembersToControlGroupBusy
        {
            get
            {
                return this.allowMembersToControlGroupBusyField;
            }
            set
            {
                this.allowMembersToControlGroupBusyField = value;
            }
        }

        public bool enableGroupBusy
        {
            get
            {
                return this.enableGroupBusyField;
            }
            set
            {
                this.enableGroupBusyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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
    }
}
