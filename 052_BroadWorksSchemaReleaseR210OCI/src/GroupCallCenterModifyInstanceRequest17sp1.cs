namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyInstanceRequest17sp1 : OCIRequest {
        
        private string serviceUserIdField;
        
        private ServiceInstanceModifyProfile serviceInstanceProfileField;
        
        private CallCenterType typeField;
        
        private bool typeFieldSpecified;
        
        private HuntPolicy policyField;
        
        private bool policyFieldSpecified;
        
        private bool enableVideoField;
        
        private bool enableVideoFieldSpecified;
        
        private int queueLengthField;
        
        private bool queueLengthFieldSpecified;
        
        private bool enableReportingField;
        
        private bool enableReportingFieldSpecified;
        
        private string reportingServerNameField;
        
        private bool allowCallerToDialEscapeDigitField;
        
        private bool allowCallerToDialEscapeDigitFieldSpecified;
        
        private string escapeDigitField;
        
        private bool resetCallStatisticsUponEntryInQueueField;
        
        private bool resetCallStatisticsUponEntryInQueueFieldSpecified;
        
        private bool allowAgentLogoffField;
        
        private bool allowAgentLogoffFieldSpecified;
        
        private bool allowCallWaitingForAgentsField;
        
        private bool allowCallWaitingForAgentsFieldSpecified;
        
        private bool allowCallsToAgentsInWrapUpField;
        
        private bool allowCallsToAgentsInWrapUpFieldSpecified;
        
        private bool overrideAgentWrapUpTimeField;
        
        private bool overrideAgentWrapUpTimeFieldSpecified;
        
        private System.Nullable<int> wrapUpSecondsField;
        
        private bool wrapUpSecondsFieldSpecified;
        
        private bool forceDeliveryOfCallsField;
        
        private bool forceDeliveryOfCallsFieldSpecified;
        
        private System.Nullable<int> forceDeliveryWaitTimeSecondsField;
        
        private bool forceDeliveryWaitTimeSecondsFieldSpecified;
        
        private bool enableAutomaticStateChangeForAgentsField;
        
        private bool enableAutomaticStateChangeForAgentsFieldSpecified;
        
        private AgentACDAutomaticState agentStateAfterCallField;
        
        private bool agentStateAfterCallFieldSpecified;
        
        private string agentUnavailableCodeField;
        
        private AudioFileCodec externalPreferredAudioCodecField;
        
        private bool externalPreferredAudioCodecFieldSpecified;
        
        private AudioFileCodec internalPreferredAudioCodecField;
        
        private bool internalPreferredAudioCodecFieldSpecified;
        
        private bool playRingingWhenOfferingCallField;
        
        private bool playRingingWhenOfferingCallFieldSpecified;
        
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
        public CallCenterType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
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
        public bool enableReporting {
            get {
                return this.enableReportingField;
            }
            set {
                this.enableReportingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableReportingSpecified {
            get {
                return this.enableReportingFieldSpecified;
            }
            set {
                this.enableReportingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string reportingServerName {
            get {
                return this.reportingServerNameField;
            }
            set {
                this.reportingServerNameField = value;
            }
        }
        
        /// <remarks/>
        public bool allowCallerToDialEscapeDigit {
            get {
                return this.allowCallerToDialEscapeDigitField;
            }
            set {
                this.allowCallerToDialEscapeDigitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowCallerToDialEscapeDigitSpecified {
            get {
                return this.allowCallerToDialEscapeDigitFieldSpecified;
            }
            set {
                this.allowCallerToDialEscapeDigitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string escapeDigit {
            get {
                return this.escapeDigitField;
            }
            set {
                this.escapeDigitField = value;
            }
        }
        
        /// <remarks/>
        public bool resetCallStatisticsUponEntryInQueue {
            get {
                return this.resetCallStatisticsUponEntryInQueueField;
            }
            set {
                this.resetCallStatisticsUponEntryInQueueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resetCallStatisticsUponEntryInQueueSpecified {
            get {
                return this.resetCallStatisticsUponEntryInQueueFieldSpecified;
            }
            set {
                this.resetCallStatisticsUponEntryInQueueFieldSpecified = value;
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
        public bool overrideAgentWrapUpTime {
            get {
                return this.overrideAgentWrapUpTimeField;
            }
            set {
                this.overrideAgentWrapUpTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overrideAgentWrapUpTimeSpecified {
            get {
                return this.overrideAgentWrapUpTimeFieldSpecified;
            }
            set {
                this.overrideAgentWrapUpTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> wrapUpSeconds {
            get {
                return this.wrapUpSecondsField;
            }
            set {
                this.wrapUpSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wrapUpSecondsSpecified {
            get {
                return this.wrapUpSecondsFieldSpecified;
            }
            set {
                this.wrapUpSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forceDeliveryOfCalls {
            get {
                return this.forceDeliveryOfCallsField;
            }
            set {
                this.forceDeliveryOfCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceDeliveryOfCallsSpecified {
            get {
                return this.forceDeliveryOfCallsFieldSpecified;
            }
            set {
                this.forceDeliveryOfCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> forceDeliveryWaitTimeSeconds {
            get {
                return this.forceDeliveryWaitTimeSecondsField;
            }
            set {
                this.forceDeliveryWaitTimeSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceDeliveryWaitTimeSecondsSpecified {
            get {
                return this.forceDeliveryWaitTimeSecondsFieldSpecified;
            }
            set {
                this.forceDeliveryWaitTimeSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableAutomaticStateChangeForAgents {
            get {
                return this.enableAutomaticStateChangeForAgentsField;
            }
            set {
                this.enableAutomaticStateChangeForAgentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAutomaticStateChangeForAgentsSpecified {
            get {
                return this.enableAutomaticStateChangeForAgentsFieldSpecified;
            }
            set {
                this.enableAutomaticStateChangeForAgentsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AgentACDAutomaticState agentStateAfterCall {
            get {
                return this.agentStateAfterCallField;
            }
            set {
                this.agentStateAfterCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentStateAfterCallSpecified {
            get {
                return this.agentStateAfterCallFieldSpecified;
            }
            set {
                this.agentStateAfterCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string agentUnavailableCode {
            get {
                return this.agentUnavailableCodeField;
            }
            set {
                this.agentUnavailableCodeField = value;
            }
        }
        
        /// <remarks/>
        public AudioFileCodec externalPreferredAudioCodec {
            get {
                return this.externalPreferredAudioCodecField;
            }
            set {
                this.externalPreferredAudioCodecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool externalPreferredAudioCodecSpecified {
            get {
                return this.externalPreferredAudioCodecFieldSpecified;
            }
            set {
                this.externalPreferredAudioCodecFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AudioFileCodec internalPreferredAudioCodec {
            get {
                return this.internalPreferredAudioCodecField;
            }
            set {
                this.internalPreferredAudioCodecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool internalPreferredAudioCodecSpecified {
            get {
                return this.internalPreferredAudioCodecFieldSpecified;
            }
            set {
                this.internalPreferredAudioCodecFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool playRingingWhenOfferingCall {
            get {
                return this.playRingingWhenOfferingCallField;
            }
            set {
                this.playRingingWhenOfferingCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playRingingWhenOfferingCallSpecified {
            get {
                return this.playRingingWhenOfferingCallFieldSpecified;
            }
            set {
                this.playRingingWhenOfferingCallFieldSpecified = value;
            }
        }
    }
}
