namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupHuntGroupCombinedAddInstanceRequest : OCIRequest {
        private string serviceProviderIdField;

        private string groupIdField;

        private string serviceUserIdField;

        private CombinedServiceInstanceAddProfile serviceInstanceProfileField;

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

        private string[] agentUserIdField;

        private bool allowCallWaitingForAgentsField;

        private bool allowCallWaitingForAgentsFieldSpecified;

        private bool enableNotReachableForwardingField;

        private bool enableNotReachableForwardingFieldSpecified;

        private string notReachableForwardToPhoneNumberField;

        private bool makeBusyWhenNotReachableField;

        private bool makeBusyWhenNotReachableFieldSpecified;

        private bool allowMembersToControlGroupBusyField;

        private bool allowMembersToControlGroupBusyFieldSpecified;

        private bool enableGroupBusyField;

        private bool enableGroupBusyFieldSpecified;

        private CombinedUserServiceAssignment[] serviceNameField;

        private ThirdPartyVoiceMailSupportServerSelection thirdPartyVoiceMailServerSelectionField;

        private bool thirdPartyVoiceMailServerSelectionFieldSpecified;

        private string thirdPartyVoiceMailServerUserServerField;

        private ThirdPartyVoiceMailSupportMailboxIdType thirdPartyVoiceMailServerMailboxIdTypeField;

        private bool thirdPartyVoiceMailServerMailboxIdTypeFieldSpecified;

        private string thirdPartyVoiceMailMailboxURLField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }

        /// <remarks/>
        public CombinedServiceInstanceAddProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }

        /// <remarks/>
        public HuntPolicy policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policySpecified {
            get {
                return this.policyFieldSpecified;
            }
            set {
                this.policyFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool huntAfterNoAnswer {
            get {
                return this.huntAfterNoAnswerField;
            }
            set {
                this.huntAfterNoAnswerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool huntAfterNoAnswerSpecified {
            get {
                return this.huntAfterNoAnswerFieldSpecified;
            }
            set {
                this.huntAfterNoAnswerFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int noAnswerNumberOfRings {
            get {
                return this.noAnswerNumberOfRingsField;
            }
            set {
                this.noAnswerNumberOfRingsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerNumberOfRingsSpecified {
            get {
                return this.noAnswerNumberOfRingsFieldSpecified;
            }
            set {
                this.noAnswerNumberOfRingsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool forwardAfterTimeout {
            get {
                return this.forwardAfterTimeoutField;
            }
            set {
                this.forwardAfterTimeoutField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardAfterTimeoutSpecified {
            get {
                return this.forwardAfterTimeoutFieldSpecified;
            }
            set {
                this.forwardAfterTimeoutFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int forwardTimeoutSeconds {
            get {
                return this.forwardTimeoutSecondsField;
            }
            set {
                this.forwardTimeoutSecondsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardTimeoutSecondsSpecified {
            get {
                return this.forwardTimeoutSecondsFieldSpecified;
            }
            set {
                this.forwardTimeoutSecondsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardToPhoneNumber {
            get {
                return this.forwardToPhoneNumberField;
            }
            set {
                this.forwardToPhoneNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("agentUserId", DataType="token")]
        public string[] agentUserId {
            get {
                return this.agentUserIdField;
            }
            set {
                this.agentUserIdField = value;
            }
        }

        /// <remarks/>
        public bool allowCallWaitingForAgents {
            get {
                return this.allowCallWaitingForAgentsField;
            }
            set {
                this.allowCallWaitingForAgentsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowCallWaitingForAgentsSpecified {
            get {
                return this.allowCallWaitingForAgentsFieldSpecified;
            }
            set {
                this.allowCallWaitingForAgentsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool enableNotReachableForwarding {
            get {
                return this.enableNotReachableForwardingField;
            }
            set {
                this.enableNotReachableForwardingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNotReachableForwardingSpecified {
            get {
                return this.enableNotReachableForwardingFieldSpecified;
            }
            set {
                this.enableNotReachableForwardingFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string notReachableForwardToPhoneNumber {
            get {
                return this.notReachableForwardToPhoneNumberField;
            }
            set {
                this.notReachableForwardToPhoneNumberField = value;
            }
        }

        /// <remarks/>
        public bool makeBusyWhenNotReachable {
            get {
                return this.makeBusyWhenNotReachableField;
            }
            set {
                this.makeBusyWhenNotReachableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool makeBusyWhenNotReachableSpecified {
            get {
                return this.makeBusyWhenNotReachableFieldSpecified;
            }
            set {
                this.makeBusyWhenNotReachableFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool allowMembersToControlGroupBusy {
            get {
                return this.allowMembersToControlGroupBusyField;
            }
            set {
                this.allowMembersToControlGroupBusyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowMembersToControlGroupBusySpecified {
            get {
                return this.allowMembersToControlGroupBusyFieldSpecified;
            }
            set {
                this.allowMembersToControlGroupBusyFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool enableGroupBusy {
            get {
                return this.enableGroupBusyField;
            }
            set {
                this.enableGroupBusyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGroupBusySpecified {
            get {
                return this.enableGroupBusyFieldSpecified;
            }
            set {
                this.enableGroupBusyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("serviceName")]
        public CombinedUserServiceAssignment[] serviceName {
            get {
                return this.serviceNameField;
            }
            set {
                this.serviceNameField = value;
            }
        }

        /// <remarks/>
        public ThirdPartyVoiceMailSupportServerSelection thirdPartyVoiceMailServerSelection {
            get {
                return this.thirdPartyVoiceMailServerSelectionField;
            }
            set {
                this.thirdPartyVoiceMailServerSelectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thirdPartyVoiceMailServerSelectionSpecified {
            get {
                return this.thirdPartyVoiceMailServerSelectionFieldSpecified;
            }
            set {
                this.thirdPartyVoiceMailServerSelectionFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string thirdPartyVoiceMailServerUserServer {
            get {
                return this.thirdPartyVoiceMailServerUserServerField;
            }
            set {
                this.thirdPartyVoiceMailServerUserServerField = value;
            }
        }

        /// <remarks/>
        public ThirdPartyVoiceMailSupportMailboxIdType thirdPartyVoiceMailServerMailboxIdType {
            get {
                return this.thirdPartyVoiceMailServerMailboxIdTypeField;
            }
            set {
                this.thirdPartyVoiceMailServerMailboxIdTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thirdPartyVoiceMailServerMailboxIdTypeSpecified {
            get {
                return this.thirdPartyVoiceMailServerMailboxIdTypeFieldSpecified;
            }
            set {
                this.thirdPartyVoiceMailServerMailboxIdTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string thirdPartyVoiceMailMailboxURL {
            get {
                return this.thirdPartyVoiceMailMailboxURLField;
            }
            set {
                this.thirdPartyVoiceMailMailboxURLField = value;
            }
        }
    }
}
