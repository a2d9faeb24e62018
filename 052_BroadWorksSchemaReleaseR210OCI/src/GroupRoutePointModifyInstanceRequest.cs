namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupRoutePointModifyInstanceRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private ServiceInstanceModifyProfile serviceInstanceProfileField;
        
        private string networkClassOfServiceField;
        
        private AudioFileCodec externalPreferredAudioCodecField;
        
        private bool externalPreferredAudioCodecFieldSpecified;
        
        private AudioFileCodec internalPreferredAudioCodecField;
        
        private bool internalPreferredAudioCodecFieldSpecified;
        
        private int queueLengthField;
        
        private bool queueLengthFieldSpecified;
        
        private int noAnswerTimeoutRingsField;
        
        private bool noAnswerTimeoutRingsFieldSpecified;
        
        private bool enableVideoField;
        
        private bool enableVideoFieldSpecified;
        
        private bool playRingingWhenOfferingCallField;
        
        private bool playRingingWhenOfferingCallFieldSpecified;
        
        private bool overrideAgentWrapUpTimeField;
        
        private bool overrideAgentWrapUpTimeFieldSpecified;
        
        private System.Nullable<int> wrapUpSecondsField;
        
        private bool wrapUpSecondsFieldSpecified;
        
        private bool enableAutomaticStateChangeForAgentsField;
        
        private bool enableAutomaticStateChangeForAgentsFieldSpecified;
        
        private AgentACDAutomaticState agentStateAfterCallField;
        
        private bool agentStateAfterCallFieldSpecified;
        
        private string agentUnavailableCodeField;
        
        private bool forceDeliveryOfCallsField;
        
        private bool forceDeliveryOfCallsFieldSpecified;
        
        private System.Nullable<int> forceDeliveryWaitTimeSecondsField;
        
        private bool forceDeliveryWaitTimeSecondsFieldSpecified;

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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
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
        public int noAnswerTimeoutRings {
            get {
                return this.noAnswerTimeoutRingsField;
            }
            set {
                this.noAnswerTimeoutRingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noAnswerTimeoutRingsSpecified {
            get {
                return this.noAnswerTimeoutRingsFieldSpecified;
            }
            set {
                this.noAnswerTimeoutRingsFieldSpecified = value;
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
    }
}
