namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterAddInstanceRequest14sp9 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string serviceUserIdField;
        
        private ServiceInstanceAddProfileCallCenter serviceInstanceProfileField;
        
        private HuntPolicy policyField;
        
        private bool huntAfterNoAnswerField;
        
        private int noAnswerNumberOfRingsField;
        
        private bool forwardAfterTimeoutField;
        
        private int forwardTimeoutSecondsField;
        
        private string forwardToPhoneNumberField;
        
        private bool enableVideoField;
        
        private int queueLengthField;
        
        private bool allowAgentLogoffField;
        
        private bool playMusicOnHoldField;

        private bool playComfortMessageField;

        private int timeBetweenComfortMessagesSecondsField;

        private bool enableGuardTimerField;

        private int guardTimerSecondsField;

        private string[] agentUserIdField;

        private bool allowCallWaitingForAgentsField;

        private bool allowCallsToAgentsInWrapUpField;

        private bool enableCallQueueWhenNoAgentsAvailableField;

        private CallCenterStatisticsSource statisticsSourceField;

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
        public ServiceInstanceAddProfileCallCenter serviceInstanceProfile {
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
        public bool enableVideo {
            get {
                return this.enableVideoField;
            }
            set {
                this.enableVideoField = value;
            }
        }
        
        /// <remarks/>
        public int queueLength {
            get {
                return this.queueLengthField;
            }
            set {
                this.queueLengthField = value;
            }
        }
        
        /// <remarks/>
        public bool allowAgentLogoff {
            get {
                return this.allowAgentLogoffField;
            }
            set {
                this.allowAgentLogoffField = value;
            }
        }
        
        /// <remarks/>
        public bool playMusicOnHold {
            get {
                return this.playMusicOnHoldField;
            }
            set {
                this.playMusicOnHoldField = value;
            }
        }
        
        /// <remarks/>
        public bool playComfortMessage {
            get {
                return this.playComfortMessageField;
            }
            set {
                this.playComfortMessageField = value;
            }
        }
        
        /// <remarks/>
        public int timeBetweenComfortMessagesSeconds {
            get {
                return this.timeBetweenComfortMessagesSecondsField;
            }
            set {
                this.timeBetweenComfortMessagesSecondsField = value;
            }
        }
        
        /// <remarks/>
        public bool enableGuardTimer {
            get {
                return this.enableGuardTimerField;
            }
            set {
                this.enableGuardTimerField = value;
            }
        }
        
        /// <remarks/>
        public int guardTimerSeconds {
            get {
                return this.guardTimerSecondsField;
            }
            set {
                this.guardTimerSecondsField = value;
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
        public bool allowCallsToAgentsInWrapUp {
            get {
                return this.allowCallsToAgentsInWrapUpField;
            }
            set {
                this.allowCallsToAgentsInWrapUpField = value;
            }
        }
        
        /// <remarks/>
        public bool enableCallQueueWhenNoAgentsAvailable {
            get {
                return this.enableCallQueueWhenNoAgentsAvailableField;
            }
            set {
                this.enableCallQueueWhenNoAgentsAvailableField = value;
            }
        }

        /// <remarks/>
        public CallCenterStatisticsSource statisticsSource
        {
            get
            {
                return this.statisticsSourceField;
            }
            set
            {
                this.statisticsSourceField = value;
            }
        }
    }
}
