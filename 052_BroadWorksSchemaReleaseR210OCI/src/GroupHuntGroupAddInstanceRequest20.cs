namespace BroadWorksSchema.Release.R21_0.OCI
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupHuntGroupAddInstanceRequest20 : OCIRequest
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
        
        private bool enableNotReachableForwardingField;
        
        private string notReachableForwardToPhoneNumberField;
        
        private bool makeBusyWhenNotReachableField;
        
        private bool allowMembersToControlGroupBusyField;
        
        private bool enableGroupBusyField;
        
        private bool applyGroupBusyWhenTerminatingToAgentField;
        
        private string networkClassOfServiceField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        
        [System.Xml.Serialization.XmlElementAttribute("agentUserId", DataType="token")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        
        public bool applyGroupBusyWhenTerminatingToAgent
        {
            get
            {
                return this.applyGroupBusyWhenTerminatingToAgentField;
            }
            set
            {
                this.applyGroupBusyWhenTerminatingToAgentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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

        public GroupHuntGroupAddInstanceRequest20()
        {
        }
    }
}
