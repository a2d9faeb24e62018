namespace BroadWorksSchema.Release.R21_0.OCI
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupHuntGroupConsolidatedModifyInstanceRequest : OCIRequest
    {
        
        private string serviceUserIdField;
        
        private UnassignPhoneNumbersLevel unassignPhoneNumbersField;
        
        private bool unassignPhoneNumbersFieldSpecified;
        
        private bool addPhoneNumberToGroupField;
        
        private bool addPhoneNumberToGroupFieldSpecified;
        
        private ServiceInstanceModifyProfile serviceInstanceProfileField;
        
        private HuntPolicy policyField;
        
        private bool policyFieldSpecified;
        
        private bool huntAfterNoAnswerField;
        
        private bool huntAfterNoAnswerFieldSpecified;
        
        private int noAnswerNumberOfRingsField;
        
        private bool noAnswerNumberOfRingsFieldSpecified;
        
        private bool forwardAfterTimeoutField;
        
        private bool forwardAfterTimeoutFieldSpecified;
        
        private int forwardTimeoutSecondsField;
        
        private bool forwardTimeoutSecondsFieldSpecified;
        
        private string forwardToPhoneNumberField;
        
        private object itemField;
        
        private bool allowCallWaitingForAgentsField;
        
        private bool allowCallWaitingForAgentsFieldSpecified;
        
        private bool useSystemHuntGroupCLIDSettingField;
        
        private bool useSystemHuntGroupCLIDSettingFieldSpecified;
        
        private bool includeHuntGroupNameInCLIDField;
        
        private bool includeHuntGroupNameInCLIDFieldSpecified;
        
        private bool enableNotReachableForwardingField;
        
        private bool enableNotReachableForwardingFieldSpecified;
        
        private string notReachableForwardToPhoneNumberField;
        
        private bool makeBusyWhenNotReachableField;
        
        private bool makeBusyWhenNotReachableFieldSpecified;
        
        private bool allowMembersToControlGroupBusyField;
        
        private bool allowMembersToControlGroupBusyFieldSpecified;
        
        private bool enableGroupBusyField;
        
        private bool enableGroupBusyFieldSpecified;
        
        private bool applyGroupBusyWhenTerminatingToAgentField;
        
        private bool applyGroupBusyWhenTerminatingToAgentFieldSpecified;
        
        private string networkClassOfServiceField;
        
        private ConsolidatedUserServiceAssignment[] serviceListField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private string[] directoryNumberHuntingAgentUserIdListField;
        
        private bool directoryNumberHuntingUseTerminateCallToAgentFirstField;
        
        private bool directoryNumberHuntingUseTerminateCallToAgentFirstFieldSpecified;
        
        private bool directoryNumberHuntingUseOriginalAgentServicesForBusyAndNoAnswerCallsField;
        
        private bool directoryNumberHuntingUseOriginalAgentServicesForBusyAndNoAnswerCallsFieldSpecified;
        
        public GroupHuntGroupConsolidatedModifyInstanceRequest()
        {
            this.addPhoneNumberToGroupField = true;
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
        
        public UnassignPhoneNumbersLevel unassignPhoneNumbers
        {
            get
            {
                return this.unassignPhoneNumbersField;
            }
            set
            {
                this.unassignPhoneNumbersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unassignPhoneNumbersSpecified
        {
            get
            {
                return this.unassignPhoneNumbersFieldSpecified;
            }
            set
            {
                this.unassignPhoneNumbersFieldSpecified = value;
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
        
        public ServiceInstanceModifyProfile serviceInstanceProfile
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policySpecified
        {
            get
            {
                return this.policyFieldSpecified;
            }
            set
            {
                this.policyFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool huntAfterNoAnswerSpecified
        {
            get
            {
                return this.huntAfterNoAnswerFieldSpecified;
            }
            set
            {
                this.huntAfterNoAnswerFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerNumberOfRingsSpecified
        {
            get
            {
                return this.noAnswerNumberOfRingsFieldSpecified;
            }
            set
            {
                this.noAnswerNumberOfRingsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardAfterTimeoutSpecified
        {
            get
            {
                return this.forwardAfterTimeoutFieldSpecified;
            }
            set
            {
                this.forwardAfterTimeoutFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardTimeoutSecondsSpecified
        {
            get
            {
                return this.forwardTimeoutSecondsFieldSpecified;
            }
            set
            {
                this.forwardTimeoutSecondsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("agentUserIdList", typeof(ReplacementUserIdList), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("agentWeightList", typeof(ReplacementAgentWeightList), IsNullable=true)]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowCallWaitingForAgentsSpecified
        {
            get
            {
                return this.allowCallWaitingForAgentsFieldSpecified;
            }
            set
            {
                this.allowCallWaitingForAgentsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemHuntGroupCLIDSettingSpecified
        {
            get
            {
                return this.useSystemHuntGroupCLIDSettingFieldSpecified;
            }
            set
            {
                this.useSystemHuntGroupCLIDSettingFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeHuntGroupNameInCLIDSpecified
        {
            get
            {
                return this.includeHuntGroupNameInCLIDFieldSpecified;
            }
            set
            {
                this.includeHuntGroupNameInCLIDFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNotReachableForwardingSpecified
        {
            get
            {
                return this.enableNotReachableForwardingFieldSpecified;
            }
            set
            {
                this.enableNotReachableForwardingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool makeBusyWhenNotReachableSpecified
        {
            get
            {
                return this.makeBusyWhenNotReachableFieldSpecified;
            }
            set
            {
                this.makeBusyWhenNotReachableFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowMembersToControlGroupBusySpecified
        {
            get
            {
                return this.allowMembersToControlGroupBusyFieldSpecified;
            }
            set
            {
                this.allowMembersToControlGroupBusyFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGroupBusySpecified
        {
            get
            {
                return this.enableGroupBusyFieldSpecified;
            }
            set
            {
                this.enableGroupBusyFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool applyGroupBusyWhenTerminatingToAgentSpecified
        {
            get
            {
                return this.applyGroupBusyWhenTerminatingToAgentFieldSpecified;
            }
            set
            {
                this.applyGroupBusyWhenTerminatingToAgentFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userServiceServiceName", IsNullable=false)]
        public ConsolidatedUserServiceAssignment[] serviceList
        {
            get
            {
                return this.serviceListField;
            }
            set
            {
                this.serviceListField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified
        {
            get
            {
                return this.isActiveFieldSpecified;
            }
            set
            {
                this.isActiveFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userId", DataType="token", IsNullable=false)]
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
