namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyInstanceRequest19 : OCIRequest {
        
        private string serviceUserIdField;
        
        private ServiceInstanceModifyProfile serviceInstanceProfileField;
        
        private CallCenterType typeField;
        
        private bool typeFieldSpecified;
        
        private CallCenterRoutingType routingTypeField;
        
        private bool routingTypeFieldSpecified;
        
        private HuntPolicy policyField;
        
        private bool policyFieldSpecified;
        
        private bool enableVideoField;
        
        private bool enableVideoFieldSpecified;
        
        private int queueLengthField;
        
        private bool queueLengthFieldSpecified;
        
        private bool enableReportingField;
        
        private bool enableReportingFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public ServiceInstanceModifyProfile serviceInstanceProfile {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
        
        public CallCenterRoutingType routingType {
            get {
                return this.routingTypeField;
            }
            set {
                this.routingTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool routingTypeSpecified {
            get {
                return this.routingTypeFieldSpecified;
            }
            set {
                this.routingTypeFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool policySpecified {
            get {
                return this.policyFieldSpecified;
            }
            set {
                this.policyFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableVideoSpecified {
            get {
                return this.enableVideoFieldSpecified;
            }
            set {
                this.enableVideoFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queueLengthSpecified {
            get {
                return this.queueLengthFieldSpecified;
            }
            set {
                this.queueLengthFieldSpecified = value;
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
        
        public bool allowCallerToDialEscapeDigit {
            get {
                return this.allowCallerToDialEscapeDigitField;
            }
            set {
                this.allowCallerToDialEscapeDigitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowCallerToDialEscapeDigitSpecified {
            get {
                return this.allowCallerToDialEscapeDigitFieldSpecified;
            }
            set {
                this.allowCallerToDialEscapeDigitFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowAgentLogoffSpecified {
            get {
                return this.allowAgentLogoffFieldSpecified;
            }
            set {
                this.allowAgentLogoffFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowCallWaitingForAgentsSpecified {
            get {
                return this.allowCallWaitingForAgentsFieldSpecified;
            }
            set {
                this.allowCallWaitingForAgentsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> wrapUpSeconds {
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> forceDeliveryWaitTimeSeconds {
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool externalPreferredAudioCodecSpecified {
            get {
                return this.externalPreferredAudioCodecFieldSpecified;
            }
            set {
                this.externalPreferredAudioCodecFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool internalPreferredAudioCodecSpecified {
            get {
                return this.internalPreferredAudioCodecFieldSpecified;
            }
            set {
                this.internalPreferredAudioCodecFieldSpecified = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyDNISRequest : OCIRequest {
        
        private DNISKey dnisKeyField;
        
        private string newDNISNameField;
        
        private string dnisPhoneNumberField;
        
        private string extensionField;
        
        private bool useCustomCLIDSettingsField;
        
        private bool useCustomCLIDSettingsFieldSpecified;
        
        private string callingLineIdPhoneNumberField;
        
        private string callingLineIdLastNameField;
        
        private string callingLineIdFirstNameField;
        
        private bool useCustomDnisAnnouncementSettingsField;
        
        private bool useCustomDnisAnnouncementSettingsFieldSpecified;
        
        private DNISPriority priorityField;
        
        private bool priorityFieldSpecified;
        
        private bool allowOutgoingACDCallField;
        
        private bool allowOutgoingACDCallFieldSpecified;
        
        public DNISKey dnisKey {
            get {
                return this.dnisKeyField;
            }
            set {
                this.dnisKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newDNISName {
            get {
                return this.newDNISNameField;
            }
            set {
                this.newDNISNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string dnisPhoneNumber {
            get {
                return this.dnisPhoneNumberField;
            }
            set {
                this.dnisPhoneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        public bool useCustomCLIDSettings {
            get {
                return this.useCustomCLIDSettingsField;
            }
            set {
                this.useCustomCLIDSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useCustomCLIDSettingsSpecified {
            get {
                return this.useCustomCLIDSettingsFieldSpecified;
            }
            set {
                this.useCustomCLIDSettingsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string callingLineIdPhoneNumber {
            get {
                return this.callingLineIdPhoneNumberField;
            }
            set {
                this.callingLineIdPhoneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string callingLineIdLastName {
            get {
                return this.callingLineIdLastNameField;
            }
            set {
                this.callingLineIdLastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string callingLineIdFirstName {
            get {
                return this.callingLineIdFirstNameField;
            }
            set {
                this.callingLineIdFirstNameField = value;
            }
        }
        
        public bool useCustomDnisAnnouncementSettings {
            get {
                return this.useCustomDnisAnnouncementSettingsField;
            }
            set {
                this.useCustomDnisAnnouncementSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useCustomDnisAnnouncementSettingsSpecified {
            get {
                return this.useCustomDnisAnnouncementSettingsFieldSpecified;
            }
            set {
                this.useCustomDnisAnnouncementSettingsFieldSpecified = value;
            }
        }
        
        public DNISPriority priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prioritySpecified {
            get {
                return this.priorityFieldSpecified;
            }
            set {
                this.priorityFieldSpecified = value;
            }
        }
        
        public bool allowOutgoingACDCall {
            get {
                return this.allowOutgoingACDCallField;
            }
            set {
                this.allowOutgoingACDCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowOutgoingACDCallSpecified {
            get {
                return this.allowOutgoingACDCallFieldSpecified;
            }
            set {
                this.allowOutgoingACDCallFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifyDNISParametersRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool displayDNISNumberField;
        
        private bool displayDNISNumberFieldSpecified;
        
        private bool displayDNISNameField;
        
        private bool displayDNISNameFieldSpecified;
        
        private bool promoteCallsFromPriority1to0Field;
        
        private bool promoteCallsFromPriority1to0FieldSpecified;
        
        private bool promoteCallsFromPriority2to1Field;
        
        private bool promoteCallsFromPriority2to1FieldSpecified;
        
        private bool promoteCallsFromPriority3to2Field;
        
        private bool promoteCallsFromPriority3to2FieldSpecified;
        
        private int promoteCallsFromPriority1to0SecondsField;
        
        private bool promoteCallsFromPriority1to0SecondsFieldSpecified;
        
        private int promoteCallsFromPriority2to1SecondsField;
        
        private bool promoteCallsFromPriority2to1SecondsFieldSpecified;
        
        private int promoteCallsFromPriority3to2SecondsField;
        
        private bool promoteCallsFromPriority3to2SecondsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public bool displayDNISNumber {
            get {
                return this.displayDNISNumberField;
            }
            set {
                this.displayDNISNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool displayDNISNumberSpecified {
            get {
                return this.displayDNISNumberFieldSpecified;
            }
            set {
                this.displayDNISNumberFieldSpecified = value;
            }
        }
        
        public bool displayDNISName {
            get {
                return this.displayDNISNameField;
            }
            set {
                this.displayDNISNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool displayDNISNameSpecified {
            get {
                return this.displayDNISNameFieldSpecified;
            }
            set {
                this.displayDNISNameFieldSpecified = value;
            }
        }
        
        public bool promoteCallsFromPriority1to0 {
            get {
                return this.promoteCallsFromPriority1to0Field;
            }
            set {
                this.promoteCallsFromPriority1to0Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promoteCallsFromPriority1to0Specified {
            get {
                return this.promoteCallsFromPriority1to0FieldSpecified;
            }
            set {
                this.promoteCallsFromPriority1to0FieldSpecified = value;
            }
        }
        
        public bool promoteCallsFromPriority2to1 {
            get {
                return this.promoteCallsFromPriority2to1Field;
            }
            set {
                this.promoteCallsFromPriority2to1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promoteCallsFromPriority2to1Specified {
            get {
                return this.promoteCallsFromPriority2to1FieldSpecified;
            }
            set {
                this.promoteCallsFromPriority2to1FieldSpecified = value;
            }
        }
        
        public bool promoteCallsFromPriority3to2 {
            get {
                return this.promoteCallsFromPriority3to2Field;
            }
            set {
                this.promoteCallsFromPriority3to2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promoteCallsFromPriority3to2Specified {
            get {
                return this.promoteCallsFromPriority3to2FieldSpecified;
            }
            set {
                this.promoteCallsFromPriority3to2FieldSpecified = value;
            }
        }
        
        public int promoteCallsFromPriority1to0Seconds {
            get {
                return this.promoteCallsFromPriority1to0SecondsField;
            }
            set {
                this.promoteCallsFromPriority1to0SecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promoteCallsFromPriority1to0SecondsSpecified {
            get {
                return this.promoteCallsFromPriority1to0SecondsFieldSpecified;
            }
            set {
                this.promoteCallsFromPriority1to0SecondsFieldSpecified = value;
            }
        }
        
        public int promoteCallsFromPriority2to1Seconds {
            get {
                return this.promoteCallsFromPriority2to1SecondsField;
            }
            set {
                this.promoteCallsFromPriority2to1SecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promoteCallsFromPriority2to1SecondsSpecified {
            get {
                return this.promoteCallsFromPriority2to1SecondsFieldSpecified;
            }
            set {
                this.promoteCallsFromPriority2to1SecondsFieldSpecified = value;
            }
        }
        
        public int promoteCallsFromPriority3to2Seconds {
            get {
                return this.promoteCallsFromPriority3to2SecondsField;
            }
            set {
                this.promoteCallsFromPriority3to2SecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promoteCallsFromPriority3to2SecondsSpecified {
            get {
                return this.promoteCallsFromPriority3to2SecondsFieldSpecified;
            }
            set {
                this.promoteCallsFromPriority3to2SecondsFieldSpecified = value;
            }
        }
    }
}
