namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupHuntGroupCombinedGetInstanceResponse : OCIDataResponse {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string serviceUserIdField;
        
        private ServiceInstanceReadProfile17sp4 serviceInstanceProfileField;
        
        private HuntPolicy policyField;
        
        private bool huntAfterNoAnswerField;
        
        private int noAnswerNumberOfRingsField;
        
        private bool forwardAfterTimeoutField;
        
        private int forwardTimeoutSecondsField;
        
        private string forwardToPhoneNumberField;
        
        private OCITable agentUserTableField;
        
        private bool allowCallWaitingForAgentsField;
        
        private bool enableNotReachableForwardingField;
        
        private string notReachableForwardToPhoneNumberField;
        
        private bool makeBusyWhenNotReachableField;
        
        private bool allowMembersToControlGroupBusyField;
        
        private bool enableGroupBusyField;
        
        private UserService[] serviceNameField;
        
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
        public ServiceInstanceReadProfile17sp4 serviceInstanceProfile {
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
        [System.Xml.Serialization.XmlElementAttribute("serviceName")]
        public UserService[] serviceName {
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
