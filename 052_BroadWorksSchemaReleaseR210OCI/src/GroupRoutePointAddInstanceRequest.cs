namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointAddInstanceRequest : OCIRequest {
        private string serviceProviderIdField;

        private string groupIdField;

        private string serviceUserIdField;

        private ServiceInstanceAddProfileCallCenter serviceInstanceProfileField;

        private string networkClassOfServiceField;

        private AudioFileCodec externalPreferredAudioCodecField;

        private AudioFileCodec internalPreferredAudioCodecField;

        private int queueLengthField;

        private int noAnswerTimeoutRingsField;

        private bool enableVideoField;

        private bool playRingingWhenOfferingCallField;

        private bool overrideAgentWrapUpTimeField;

        private int wrapUpSecondsField;

        private bool wrapUpSecondsFieldSpecified;

        private bool enableAutomaticStateChangeForAgentsField;

        private AgentACDAutomaticState agentStateAfterCallField;

        private string agentUnavailableCodeField;

        private bool forceDeliveryOfCallsField;

        private int forceDeliveryWaitTimeSecondsField;

        private bool forceDeliveryWaitTimeSecondsFieldSpecified;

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
        public AudioFileCodec internalPreferredAudioCodec {
            get {
                return this.internalPreferredAudioCodecField;
            }
            set {
                this.internalPreferredAudioCodecField = value;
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
        public int noAnswerTimeoutRings {
            get {
                return this.noAnswerTimeoutRingsField;
            }
            set {
                this.noAnswerTimeoutRingsField = value;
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
        public bool playRingingWhenOfferingCall {
            get {
                return this.playRingingWhenOfferingCallField;
            }
            set {
                this.playRingingWhenOfferingCallField = value;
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
        public bool enableAutomaticStateChangeForAgents {
            get {
                return this.enableAutomaticStateChangeForAgentsField;
            }
            set {
                this.enableAutomaticStateChangeForAgentsField = value;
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
        public bool forceDeliveryOfCalls {
            get {
                return this.forceDeliveryOfCallsField;
            }
            set {
                this.forceDeliveryOfCallsField = value;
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
    }
}
