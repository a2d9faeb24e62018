namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupHuntGroupGetInstanceResponse20 : OCIDataResponse {
        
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
        
        private bool applyGroupBusyWhenTerminatingToAgentField;
        
        private string networkClassOfServiceField;
        
        /// <remarks/>
        public ServiceInstanceReadProfile19sp1 serviceInstanceProfile {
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
        public OCITable agentUserTable {
            get {
                return this.agentUserTableField;
            }
            set {
                this.agentUserTableField = value;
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
        
        /// <remarks/>
        public bool applyGroupBusyWhenTerminatingToAgent {
            get {
                return this.applyGroupBusyWhenTerminatingToAgentField;
            }
            set {
                this.applyGroupBusyWhenTerminatingToAgentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }
    }
}
