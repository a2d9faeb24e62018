namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyInstanceRequest : OCIRequest {
        
        private string serviceUserIdField;
        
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
        
        private bool enableVideoField;
        
        private bool enableVideoFieldSpecified;
        
        private int queueLengthField;
        
        private bool queueLengthFieldSpecified;
        
        private bool allowAgentLogoffField;
        
        private bool allowAgentLogoffFieldSpecified;
        
        private bool playMusicOnHoldField;
        
        private bool playMusicOnHoldFieldSpecified;
        
        private bool playComfortMessageField;
        
        private bool playComfortMessageFieldSpecified;
        
        private int timeBetweenComfortMessagesSecondsField;
        
        private bool timeBetweenComfortMessagesSecondsFieldSpecified;
        
        private bool enableGuardTimerField;
        
        private bool enableGuardTimerFieldSpecified;
        
        private int guardTimerSecondsField;
        
        private bool guardTimerSecondsFieldSpecified;
        
        private string[] agentUserIdListField;
        
        private bool allowCallWaitingForAgentsField;
        
        private bool allowCallWaitingForAgentsFieldSpecified;
        
        private bool allowCallsToAgentsInWrapUpField;
        
        private bool allowCallsToAgentsInWrapUpFieldSpecified;
        
        private bool enableCallQueueWhenNoAgentsAvailableField;
        
        private bool enableCallQueueWhenNoAgentsAvailableFieldSpecified;

        private CallCenterStatisticsSource statisticsSourceField;

        private bool statisticsSourceFieldSpecified;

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
        public ServiceInstanceModifyProfile serviceInstanceProfile {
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableVideoSpecified {
            get {
                return this.enableVideoFieldSpecified;
            }
            set {
                this.enableVideoFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queueLengthSpecified {
            get {
                return this.queueLengthFieldSpecified;
            }
            set {
                this.queueLengthFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowAgentLogoffSpecified {
            get {
                return this.allowAgentLogoffFieldSpecified;
            }
            set {
                this.allowAgentLogoffFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playMusicOnHoldSpecified {
            get {
                return this.playMusicOnHoldFieldSpecified;
            }
            set {
                this.playMusicOnHoldFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playComfortMessageSpecified {
            get {
                return this.playComfortMessageFieldSpecified;
            }
            set {
                this.playComfortMessageFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeBetweenComfortMessagesSecondsSpecified {
            get {
                return this.timeBetweenComfortMessagesSecondsFieldSpecified;
            }
            set {
                this.timeBetweenComfortMessagesSecondsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGuardTimerSpecified {
            get {
                return this.enableGuardTimerFieldSpecified;
            }
            set {
                this.enableGuardTimerFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guardTimerSecondsSpecified {
            get {
                return this.guardTimerSecondsFieldSpecified;
            }
            set {
                this.guardTimerSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userId", DataType="token", IsNullable=false)]
        public string[] agentUserIdList {
            get {
                return this.agentUserIdListField;
            }
            set {
                this.agentUserIdListField = value;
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
        public bool allowCallsToAgentsInWrapUp {
            get {
                return this.allowCallsToAgentsInWrapUpField;
            }
            set {
                this.allowCallsToAgentsInWrapUpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowCallsToAgentsInWrapUpSpecified {
            get {
                return this.allowCallsToAgentsInWrapUpFieldSpecified;
            }
            set {
                this.allowCallsToAgentsInWrapUpFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCallQueueWhenNoAgentsAvailableSpecified {
            get {
                return this.enableCallQueueWhenNoAgentsAvailableFieldSpecified;
            }
            set {
                this.enableCallQueueWhenNoAgentsAvailableFieldSpecified = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statisticsSourceSpecified
        {
            get
            {
                return this.statisticsSourceFieldSpecified;
            }
            set
            {
                this.statisticsSourceFieldSpecified = value;
            }
        }
    }
}
