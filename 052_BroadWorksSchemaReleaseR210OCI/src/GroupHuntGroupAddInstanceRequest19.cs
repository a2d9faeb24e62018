namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupHuntGroupAddInstanceRequest19 : OCIRequest {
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
        public ServiceInstanceAddProfile serviceInstanceProfile {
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
        public bool huntAfterNoAnswer {
            get {
                return this.huntAfterNoAnswerField;
            }
            set {
                this.huntAfterNoAnswerField = value;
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
        public bool forwardAfterTimeout {
            get {
                return this.forwardAfterTimeoutField;
            }
            set {
                this.forwardAfterTimeoutField = value;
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
        public bool useSystemHuntGroupCLIDSetting {
            get {
                return this.useSystemHuntGroupCLIDSettingField;
            }
            set {
                this.useSystemHuntGroupCLIDSettingField = value;
            }
        }

        /// <remarks/>
        public bool includeHuntGroupNameInCLID {
            get {
                return this.includeHuntGroupNameInCLIDField;
            }
            set {
                this.includeHuntGroupNameInCLIDField = value;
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
        public bool allowMembersToControlGroupBusy {
            get {
                return this.allowMembersToControlGroupBusyField;
            }
            set {
                this.allowMembersToControlGroupBusyField = value;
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
    }
}
