namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    # pragma warning disable 1591

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointGetInstanceResponse : OCIDataResponse
    {

        private ServiceInstanceReadProfile17 serviceInstanceProfileField;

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

        public ServiceInstanceReadProfile17 serviceInstanceProfile
        {
            get
            {
                return this.serviceInstanceProfileField;
            }
            set
            {
                this.serviceInstanceProfileField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService
        {
            get
            {
                return this.networkClassOfServiceField;
            }
            set
            {
                this.networkClassOfServiceField = value;
            }
        }

        public AudioFileCodec externalPreferredAudioCodec
        {
            get
            {
                return this.externalPreferredAudioCodecField;
            }
            set
            {
                this.externalPreferredAudioCodecField = value;
            }
        }

        public AudioFileCodec internalPreferredAudioCodec
        {
            get
            {
                return this.internalPreferredAudioCodecField;
            }
            set
            {
                this.internalPreferredAudioCodecField = value;
            }
        }

        public int queueLength
        {
            get
            {
                return this.queueLengthField;
            }
            set
            {
                this.queueLengthField = value;
            }
        }

        public int noAnswerTimeoutRings
        {
            get
            {
                return this.noAnswerTimeoutRingsField;
            }
            set
            {
                this.noAnswerTimeoutRingsField = value;
            }
        }

        public bool enableVideo
        {
            get
            {
                return this.enableVideoField;
            }
            set
            {
                this.enableVideoField = value;
            }
        }

        public bool playRingingWhenOfferingCall
        {
            get
            {
                return this.playRingingWhenOfferingCallField;
            }
            set
            {
                this.playRingingWhenOfferingCallField = value;
            }
        }

        public bool overrideAgentWrapUpTime
        {
            get
            {
                return this.overrideAgentWrapUpTimeField;
            }
            set
            {
                this.overrideAgentWrapUpTimeField = value;
            }
        }

        public int wrapUpSeconds
        {
            get
            {
                return this.wrapUpSecondsField;
            }
            set
            {
                this.wrapUpSecondsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wrapUpSecondsSpecified
        {
            get
            {
                return this.wrapUpSecondsFieldSpecified;
            }
            set
            {
                this.wrapUpSecondsFieldSpecified = value;
            }
        }

        public bool enableAutomaticStateChangeForAgents
        {
            get
            {
                return this.enableAutomaticStateChangeForAgentsField;
            }
            set
            {
                this.enableAutomaticStateChangeForAgentsField = value;
            }
        }

        public AgentACDAutomaticState agentStateAfterCall
        {
            get
            {
                return this.agentStateAfterCallField;
            }
            set
            {
                this.agentStateAfterCallField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string agentUnavailableCode
        {
            get
            {
                return this.agentUnavailableCodeField;
            }
            set
            {
                this.agentUnavailableCodeField = value;
            }
        }

        public bool forceDeliveryOfCalls
        {
            get
            {
                return this.forceDeliveryOfCallsField;
            }
            set
            {
                this.forceDeliveryOfCallsField = value;
            }
        }

        public int forceDeliveryWaitTimeSeconds
        {
            get
            {
                return this.forceDeliveryWaitTimeSecondsField;
            }
            set
            {
                this.forceDeliveryWaitTimeSecondsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceDeliveryWaitTimeSecondsSpecified
        {
            get
            {
                return this.forceDeliveryWaitTimeSecondsFieldSpecified;
            }
            set
            {
                this.forceDeliveryWaitTimeSecondsFieldSpecified = value;
            }
        }
    }

    # pragma warning restore 1591
}
