namespace BroadWorksSchema.Release.R21_0.OCI
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupHuntGroupConsolidatedAddInstanceRequest : OCIRequest
    {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string serviceUserIdField;
        
        private bool addPhoneNumberToGroupField;
        
        private bool addPhoneNumberToGroupFieldSpecified;
        
        private ServiceInstanceAddProfile serviceInstanceProfileField;
        
        private HuntPolicy policyField;
        
        private bool huntAfterNoAnswerField;
        
        private int noAnswerNumberOfRingsField;
        
        private bool forwardAfterTimeoutField;
        
        private int forwardTimeoutSecondsField;
        
        private string forwardToPhoneNumberField;
        
        private object[] itemsField;
        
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
        
        private ConsolidatedUserServiceAssignment[] serviceField;
        
        private bool isActiveField;
        
        private string[] directoryNumberHuntingAgentUserIdListField;
        
        private bool directoryNumberHuntingUseTerminateCallToAgentFirstField;
        
        private bool directoryNumberHuntingUseTerminateCallToAgentFirstFieldSpecified;
        
        private bool directoryNumberHuntingUseOriginalAgentServicesForBusyAndNoAnswerCallsField;
        
        private bool directoryNumberHuntingUseOriginalAgentServicesForBusyAndNoAnswerCallsFieldSpecified;
        
        public GroupHuntGroupConsolidatedAddInstanceRequest()
        {
            this.addPhoneNumberToGroupField = true;
        }
        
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
        
        public bool addPhoneNumberToGroup
        {
            get
            {
                return this.addPhoneNumberToGroupField;
            }
            set
            {
                this.addPhoneNumberToGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addPhoneNumberToGroupSpecified
        {
            get
            {
                return this.addPhoneNumberToGroupFieldSpecified;
            }
            set
            {
                this.addPhoneNumberToGroupFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("agentUserId", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("agentWeight", typeof(HuntAgentWeight))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("service")]
        public ConsolidatedUserServiceAssignment[] service
        {
            get
            {
                return this.serviceField;
            }
            set
            {
                this.serviceField = value;
            }
        }
        
        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("directoryNumberHuntingAgentUserIdList", DataType="token")]
        public string[] directoryNumberHuntingAgentUserIdList
        {
            get
            {
                return this.directoryNumberHuntingAgentUserIdListField;
            }
            set
            {
                this.directoryNumberHuntingAgentUserIdListField = value;
            }
        }
        
        public bool directoryNumberHuntingUseTerminateCallToAgentFirst
        {
            get
            {
                return this.directoryNumberHuntingUseTerminateCallToAgentFirstField;
            }
            set
            {
                this.directoryNumberHuntingUseTerminateCallToAgentFirstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directoryNumberHuntingUseTerminateCallToAgentFirstSpecified
        {
            get
            {
                return this.directoryNumberHuntingUseTerminateCallToAgentFirstFieldSpecified;
            }
            set
            {
                this.directoryNumberHuntingUseTerminateCallToAgentFirstFieldSpecified = value;
            }
        }
        
        public bool directoryNumberHuntingUseOriginalAgentServicesForBusyAndNoAnswerCalls
        {
            get
            {
                return this.directoryNumberHuntingUseOriginalAgentServicesForBusyAndNoAnswerCallsField;
            }
            set
            {
                this.directoryNumberHuntingUseOriginalAgentServicesForBusyAndNoAnswerCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directoryNumberHuntingUseOriginalAgentServicesForBusyAndNoAnswerCallsSpecified
        {
            get
            {
                return this.directoryNumberHuntingUseOriginalAgentServicesForBusyAndNoAnswerCallsFieldSpecified;
            }
            set
            {
                this.directoryNumberHuntingUseOriginalAgentServicesForBusyAndNoAnswerCallsFieldSpecified = value;
            }
        }
    }
}
