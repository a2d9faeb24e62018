using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

    /// <summary>
    /// Response to GroupCallCenterGetInstanceRequest17sp1.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterGetInstanceResponse17sp1 : OCIDataResponse
    {
        
        private ServiceInstanceReadProfile17 serviceInstanceProfileField;
        
        private CallCenterType typeField;
        
        private HuntPolicy policyField;
        
        private bool enableVideoField;
        
        private int queueLengthField;
        
        private bool enableReportingField;
        
        private bool enableReportingFieldSpecified;
        
        private string reportingServerNameField;
        
        private bool allowCallerToDialEscapeDigitField;
        
        private string escapeDigitField;
        
        private bool resetCallStatisticsUponEntryInQueueField;
        
        private bool resetCallStatisticsUponEntryInQueueFieldSpecified;
        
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
        
        public ServiceInstanceReadProfile17 serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        public CallCenterType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public HuntPolicy policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }
        
        public bool enableVideo {
            get {
                return this.enableVideoField;
            }
            set {
                this.enableVideoField = value;
            }
        }
        
        public int queueLength {
            get {
                return this.queueLengthField;
            }
            set {
                this.queueLengthField = value;
            }
        }
        
        public bool enableReporting {
            get {
                return this.enableReportingField;
            }
            set {
                this.enableReportingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableReportingSpecified {
            get {
                return this.enableReportingFieldSpecified;
            }
            set {
                this.enableReportingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reportingServerName {
            get {
                return this.reportingServerNameField;
            }
            set {
                this.reportingServerNameField = value;
            }
        }
        
        public bool allowCallerToDialEscapeDigit {
            get {
                return this.allowCallerToDialEscapeDigitField;
            }
            set {
                this.allowCallerToDialEscapeDigitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string escapeDigit {
            get {
                return this.escapeDigitField;
            }
            set {
                this.escapeDigitField = value;
            }
        }
        
        public bool resetCallStatisticsUponEntryInQueue {
            get {
                return this.resetCallStatisticsUponEntryInQueueField;
            }
            set {
                this.resetCallStatisticsUponEntryInQueueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resetCallStatisticsUponEntryInQueueSpecified {
            get {
                return this.resetCallStatisticsUponEntryInQueueFieldSpecified;
            }
            set {
                this.resetCallStatisticsUponEntryInQueueFieldSpecified = value;
            }
        }
        
        public bool allowAgentLogoff {
            get {
                return this.allowAgentLogoffField;
            }
            set {
                this.allowAgentLogoffField = value;
            }
        }
        
        public bool allowCallWaitingForAgents {
            get {
                return this.allowCallWaitingForAgentsField;
            }
            set {
                this.allowCallWaitingForAgentsField = value;
            }
        }
        
        public bool allowCallsToAgentsInWrapUp {
            get {
                return this.allowCallsToAgentsInWrapUpField;
            }
            set {
                this.allowCallsToAgentsInWrapUpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowCallsToAgentsInWrapUpSpecified {
            get {
                return this.allowCallsToAgentsInWrapUpFieldSpecified;
            }
            set {
                this.allowCallsToAgentsInWrapUpFieldSpecified = value;
            }
        }
        
        public bool overrideAgentWrapUpTime {
            get {
                return this.overrideAgentWrapUpTimeField;
            }
            set {
                this.overrideAgentWrapUpTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overrideAgentWrapUpTimeSpecified {
            get {
                return this.overrideAgentWrapUpTimeFieldSpecified;
            }
            set {
                this.overrideAgentWrapUpTimeFieldSpecified = value;
            }
        }
        
        public int wrapUpSeconds {
            get {
                return this.wrapUpSecondsField;
            }
            set {
                this.wrapUpSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wrapUpSecondsSpecified {
            get {
                return this.wrapUpSecondsFieldSpecified;
            }
            set {
                this.wrapUpSecondsFieldSpecified = value;
            }
        }
        
        public bool forceDeliveryOfCalls {
            get {
                return this.forceDeliveryOfCallsField;
            }
            set {
                this.forceDeliveryOfCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceDeliveryOfCallsSpecified {
            get {
                return this.forceDeliveryOfCallsFieldSpecified;
            }
            set {
                this.forceDeliveryOfCallsFieldSpecified = value;
            }
        }
        
        public int forceDeliveryWaitTimeSeconds {
            get {
                return this.forceDeliveryWaitTimeSecondsField;
            }
            set {
                this.forceDeliveryWaitTimeSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceDeliveryWaitTimeSecondsSpecified {
            get {
                return this.forceDeliveryWaitTimeSecondsFieldSpecified;
            }
            set {
                this.forceDeliveryWaitTimeSecondsFieldSpecified = value;
            }
        }
        
        public bool enableAutomaticStateChangeForAgents {
            get {
                return this.enableAutomaticStateChangeForAgentsField;
            }
            set {
                this.enableAutomaticStateChangeForAgentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAutomaticStateChangeForAgentsSpecified {
            get {
                return this.enableAutomaticStateChangeForAgentsFieldSpecified;
            }
            set {
                this.enableAutomaticStateChangeForAgentsFieldSpecified = value;
            }
        }
        
        public AgentACDAutomaticState agentStateAfterCall {
            get {
                return this.agentStateAfterCallField;
            }
            set {
                this.agentStateAfterCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentStateAfterCallSpecified {
            get {
                return this.agentStateAfterCallFieldSpecified;
            }
            set {
                this.agentStateAfterCallFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string agentUnavailableCode {
            get {
                return this.agentUnavailableCodeField;
            }
            set {
                this.agentUnavailableCodeField = value;
            }
        }
        
        public AudioFileCodec externalPreferredAudioCodec {
            get {
                return this.externalPreferredAudioCodecField;
            }
            set {
                this.externalPreferredAudioCodecField = value;
            }
        }
        
        public AudioFileCodec internalPreferredAudioCodec {
            get {
                return this.internalPreferredAudioCodecField;
            }
            set {
                this.internalPreferredAudioCodecField = value;
            }
        }
        
        public bool playRingingWhenOfferingCall {
            get {
                return this.playRingingWhenOfferingCallField;
            }
            set {
                this.playRingingWhenOfferingCallField = value;
            }
        }
    }
}
