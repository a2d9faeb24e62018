namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterGetInstanceResponse19 : OCIDataResponse {
        
        private ServiceInstanceReadProfile17 serviceInstanceProfileField;
        
        private CallCenterType typeField;
        
        private CallCenterRoutingType routingTypeField;
        
        private bool routingTypeFieldSpecified;
        
        private HuntPolicy policyField;
        
        private bool enableVideoField;
        
        private int queueLengthField;
        
        private bool enableReportingField;
        
        private bool enableReportingFieldSpecified;
        
        private bool allowCallerToDialEscapeDigitField;
        
        private string escapeDigitField;
        
        private bool resetCallStatisticsUponEntryInQueueField;
        
        private bool allowAgentLogoffField;
        
        private bool allowCallWaitingForAgentsField;
        
        private bool allowCallsToAgentsInWrapUpField;
        
        private bool allowCallsToAgentsInWrapUpFieldSpecified;
        
        private bool overrideAgentWrapUpTimeField;
        
        private bool overrideAgentWrapUpTimeFieldSpecified;
        
        private int wrapUpSecondsField;
        
        private bool wrapUpSecondsFieldSpecified;
        
        private bool forceDeliveryOfCallsField;
        
        private bool forceDeliveryOfCallsFieldSpecified;
        
        private int forceDeliveryWaitTimeSecondsField;
        
        private bool forceDeliveryWaitTimeSecondsFieldSpecified;
        
        private bool enableAutomaticStateChangeForAgentsField;
        
        private bool enableAutomaticStateChangeForAgentsFieldSpecified;
        
        private AgentACDAutomaticState agentStateAfterCallField;
        
        private bool agentStateAfterCallFieldSpecified;
        
        private string agentUnavailableCodeField;
        
        private AudioFileCodec externalPreferredAudioCodecField;
        
        private AudioFileCodec internalPreferredAudioCodecField;
        
        private bool playRingingWhenOfferingCallField;
        
        private bool callCenterQueueThresholdsIsActiveField;
        
        private bool callCenterQueueThresholdsIsActiveFieldSpecified;
        
        /// <remarks/>
        public ServiceInstanceReadProfile17 serviceInstanceProfile {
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
        public CallCenterRoutingType routingType {
            get {
                return this.routingTypeField;
            }
            set {
                this.routingTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routingTypeSpecified {
            get {
                return this.routingTypeFieldSpecified;
            }
            set {
                this.routingTypeFieldSpecified = value;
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
        public bool allowCallerToDialEscapeDigit {
            get {
                return this.allowCallerToDialEscapeDigitField;
            }
            set {
                this.allowCallerToDialEscapeDigitField = value;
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
        public bool allowAgentLogoff {
            get {
                return this.allowAgentLogoffField;
            }
            set {
                this.allowAgentLogoffField = value;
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
        public int wrapUpSeconds {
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
        public int forceDeliveryWaitTimeSeconds {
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        public AudioFileCodec internalPreferredAudioCodec {
            get {
                return this.internalPreferredAudioCodecField;
            }
            set {
                this.internalPreferredAudioCodecField = value;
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
        public bool callCenterQueueThresholdsIsActive {
            get {
                return this.callCenterQueueThresholdsIsActiveField;
            }
            set {
                this.callCenterQueueThresholdsIsActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callCenterQueueThresholdsIsActiveSpecified {
            get {
                return this.callCenterQueueThresholdsIsActiveFieldSpecified;
            }
            set {
                this.callCenterQueueThresholdsIsActiveFieldSpecified = value;
            }
        }
    }
}
