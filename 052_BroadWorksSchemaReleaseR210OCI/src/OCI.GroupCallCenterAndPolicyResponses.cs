namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallProcessingGetPolicyResponse14sp1 : OCIDataResponse {
        
        private bool useGroupSettingField;
        
        private bool useMaxSimultaneousCallsField;
        
        private int maxSimultaneousCallsField;
        
        private bool useMaxSimultaneousVideoCallsField;
        
        private int maxSimultaneousVideoCallsField;
        
        private bool useMaxCallTimeForAnsweredCallsField;
        
        private int maxCallTimeForAnsweredCallsMinutesField;
        
        private bool useMaxCallTimeForUnansweredCallsField;
        
        private int maxCallTimeForUnansweredCallsMinutesField;
        
        private MediaPolicySelection mediaPolicySelectionField;
        
        private string supportedMediaSetNameField;
        
        private NetworkUsageSelection networkUsageSelectionField;
        
        private bool enforceGroupCallingLineIdentityRestrictionField;
        
        private bool useMaxConcurrentRedirectedCallsField;
        
        private int maxConcurrentRedirectedCallsField;
        
        private bool useMaxFindMeFollowMeDepthField;
        
        private int maxFindMeFollowMeDepthField;
        
        private int maxRedirectionDepthField;
        
        private bool useMaxConcurrentFindMeFollowMeInvocationsField;
        
        private int maxConcurrentFindMeFollowMeInvocationsField;
        
        public bool useGroupSetting {
            get {
                return this.useGroupSettingField;
            }
            set {
                this.useGroupSettingField = value;
            }
        }
        
        public bool useMaxSimultaneousCalls {
            get {
                return this.useMaxSimultaneousCallsField;
            }
            set {
                this.useMaxSimultaneousCallsField = value;
            }
        }
        
        public int maxSimultaneousCalls {
            get {
                return this.maxSimultaneousCallsField;
            }
            set {
                this.maxSimultaneousCallsField = value;
            }
        }
        
        public bool useMaxSimultaneousVideoCalls {
            get {
                return this.useMaxSimultaneousVideoCallsField;
            }
            set {
                this.useMaxSimultaneousVideoCallsField = value;
            }
        }
        
        public int maxSimultaneousVideoCalls {
            get {
                return this.maxSimultaneousVideoCallsField;
            }
            set {
                this.maxSimultaneousVideoCallsField = value;
            }
        }
        
        public bool useMaxCallTimeForAnsweredCalls {
            get {
                return this.useMaxCallTimeForAnsweredCallsField;
            }
            set {
                this.useMaxCallTimeForAnsweredCallsField = value;
            }
        }
        
        public int maxCallTimeForAnsweredCallsMinutes {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesField = value;
            }
        }
        
        public bool useMaxCallTimeForUnansweredCalls {
            get {
                return this.useMaxCallTimeForUnansweredCallsField;
            }
            set {
                this.useMaxCallTimeForUnansweredCallsField = value;
            }
        }
        
        public int maxCallTimeForUnansweredCallsMinutes {
            get {
                return this.maxCallTimeForUnansweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForUnansweredCallsMinutesField = value;
            }
        }
        
        public MediaPolicySelection mediaPolicySelection {
            get {
                return this.mediaPolicySelectionField;
            }
            set {
                this.mediaPolicySelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string supportedMediaSetName {
            get {
                return this.supportedMediaSetNameField;
            }
            set {
                this.supportedMediaSetNameField = value;
            }
        }
        
        public NetworkUsageSelection networkUsageSelection {
            get {
                return this.networkUsageSelectionField;
            }
            set {
                this.networkUsageSelectionField = value;
            }
        }
        
        public bool enforceGroupCallingLineIdentityRestriction {
            get {
                return this.enforceGroupCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceGroupCallingLineIdentityRestrictionField = value;
            }
        }
        
        public bool useMaxConcurrentRedirectedCalls {
            get {
                return this.useMaxConcurrentRedirectedCallsField;
            }
            set {
                this.useMaxConcurrentRedirectedCallsField = value;
            }
        }
        
        public int maxConcurrentRedirectedCalls {
            get {
                return this.maxConcurrentRedirectedCallsField;
            }
            set {
                this.maxConcurrentRedirectedCallsField = value;
            }
        }
        
        public bool useMaxFindMeFollowMeDepth {
            get {
                return this.useMaxFindMeFollowMeDepthField;
            }
            set {
                this.useMaxFindMeFollowMeDepthField = value;
            }
        }
        
        public int maxFindMeFollowMeDepth {
            get {
                return this.maxFindMeFollowMeDepthField;
            }
            set {
                this.maxFindMeFollowMeDepthField = value;
            }
        }
        
        public int maxRedirectionDepth {
            get {
                return this.maxRedirectionDepthField;
            }
            set {
                this.maxRedirectionDepthField = value;
            }
        }
        
        public bool useMaxConcurrentFindMeFollowMeInvocations {
            get {
                return this.useMaxConcurrentFindMeFollowMeInvocationsField;
            }
            set {
                this.useMaxConcurrentFindMeFollowMeInvocationsField = value;
            }
        }
        
        public int maxConcurrentFindMeFollowMeInvocations {
            get {
                return this.maxConcurrentFindMeFollowMeInvocationsField;
            }
            set {
                this.maxConcurrentFindMeFollowMeInvocationsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallProcessingGetPolicyResponse14 : OCIDataResponse {
        
        private bool useGroupSettingField;
        
        private bool useMaxSimultaneousCallsField;
        
        private int maxSimultaneousCallsField;
        
        private bool useMaxSimultaneousVideoCallsField;
        
        private int maxSimultaneousVideoCallsField;
        
        private bool useMaxCallTimeForAnsweredCallsField;
        
        private int maxCallTimeForAnsweredCallsMinutesField;
        
        private bool useMaxCallTimeForUnansweredCallsField;
        
        private int maxCallTimeForUnansweredCallsMinutesField;
        
        private MediaPolicySelection mediaPolicySelectionField;
        
        private string supportedMediaSetNameField;
        
        private NetworkUsageSelection networkUsageSelectionField;
        
        private bool enforceGroupCallingLineIdentityRestrictionField;
        
        public bool useGroupSetting {
            get {
                return this.useGroupSettingField;
            }
            set {
                this.useGroupSettingField = value;
            }
        }
        
        public bool useMaxSimultaneousCalls {
            get {
                return this.useMaxSimultaneousCallsField;
            }
            set {
                this.useMaxSimultaneousCallsField = value;
            }
        }
        
        public int maxSimultaneousCalls {
            get {
                return this.maxSimultaneousCallsField;
            }
            set {
                this.maxSimultaneousCallsField = value;
            }
        }
        
        public bool useMaxSimultaneousVideoCalls {
            get {
                return this.useMaxSimultaneousVideoCallsField;
            }
            set {
                this.useMaxSimultaneousVideoCallsField = value;
            }
        }
        
        public int maxSimultaneousVideoCalls {
            get {
                return this.maxSimultaneousVideoCallsField;
            }
            set {
                this.maxSimultaneousVideoCallsField = value;
            }
        }
        
        public bool useMaxCallTimeForAnsweredCalls {
            get {
                return this.useMaxCallTimeForAnsweredCallsField;
            }
            set {
                this.useMaxCallTimeForAnsweredCallsField = value;
            }
        }
        
        public int maxCallTimeForAnsweredCallsMinutes {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesField = value;
            }
        }
        
        public bool useMaxCallTimeForUnansweredCalls {
            get {
                return this.useMaxCallTimeForUnansweredCallsField;
            }
            set {
                this.useMaxCallTimeForUnansweredCallsField = value;
            }
        }
        
        public int maxCallTimeForUnansweredCallsMinutes {
            get {
                return this.maxCallTimeForUnansweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForUnansweredCallsMinutesField = value;
            }
        }
        
        public MediaPolicySelection mediaPolicySelection {
            get {
                return this.mediaPolicySelectionField;
            }
            set {
                this.mediaPolicySelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string supportedMediaSetName {
            get {
                return this.supportedMediaSetNameField;
            }
            set {
                this.supportedMediaSetNameField = value;
            }
        }
        
        public NetworkUsageSelection networkUsageSelection {
            get {
                return this.networkUsageSelectionField;
            }
            set {
                this.networkUsageSelectionField = value;
            }
        }
        
        public bool enforceGroupCallingLineIdentityRestriction {
            get {
                return this.enforceGroupCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceGroupCallingLineIdentityRestrictionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallingLineIdGetResponse : OCIDataResponse {
        
        private bool useGroupNumberField;
        
        private bool useGroupNameField;
        
        private string callingLineIdPhoneNumberField;
        
        private string callingLineIdNameField;
        
        public bool useGroupNumber {
            get {
                return this.useGroupNumberField;
            }
            set {
                this.useGroupNumberField = value;
            }
        }
        
        public bool useGroupName {
            get {
                return this.useGroupNameField;
            }
            set {
                this.useGroupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdPhoneNumber {
            get {
                return this.callingLineIdPhoneNumberField;
            }
            set {
                this.callingLineIdPhoneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdName {
            get {
                return this.callingLineIdNameField;
            }
            set {
                this.callingLineIdNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetSupervisorListResponse : OCIDataResponse {
        
        private string reportingServerURLField;
        
        private OCITable supervisorTableField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reportingServerURL {
            get {
                return this.reportingServerURLField;
            }
            set {
                this.reportingServerURLField = value;
            }
        }
        
        public OCITable supervisorTable {
            get {
                return this.supervisorTableField;
            }
            set {
                this.supervisorTableField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetInstanceStatisticsResponse13mp8 : OCIDataResponse {
        
        private int numberOfCallsQueuedNowField;
        
        private bool generateDailyReportField;
        
        private int collectionPeriodMinutesField;
        
        private string reportingEmailAddress1Field;
        
        private string reportingEmailAddress2Field;
        
        private CallCenterQueueStatistics13mp8 queueStatisticsYesterdayField;
        
        private CallCenterQueueStatistics13mp8 queueStatisticsTodayField;
        
        private CallCenterAgentStatistics13mp8[] agentStatisticsField;
        
        public int numberOfCallsQueuedNow {
            get {
                return this.numberOfCallsQueuedNowField;
            }
            set {
                this.numberOfCallsQueuedNowField = value;
            }
        }
        
        public bool generateDailyReport {
            get {
                return this.generateDailyReportField;
            }
            set {
                this.generateDailyReportField = value;
            }
        }
        
        public int collectionPeriodMinutes {
            get {
                return this.collectionPeriodMinutesField;
            }
            set {
                this.collectionPeriodMinutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reportingEmailAddress1 {
            get {
                return this.reportingEmailAddress1Field;
            }
            set {
                this.reportingEmailAddress1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reportingEmailAddress2 {
            get {
                return this.reportingEmailAddress2Field;
            }
            set {
                this.reportingEmailAddress2Field = value;
            }
        }
        
        public CallCenterQueueStatistics13mp8 queueStatisticsYesterday {
            get {
                return this.queueStatisticsYesterdayField;
            }
            set {
                this.queueStatisticsYesterdayField = value;
            }
        }
        
        public CallCenterQueueStatistics13mp8 queueStatisticsToday {
            get {
                return this.queueStatisticsTodayField;
            }
            set {
                this.queueStatisticsTodayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("agentStatistics")]
        public CallCenterAgentStatistics13mp8[] agentStatistics {
            get {
                return this.agentStatisticsField;
            }
            set {
                this.agentStatisticsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetInstanceResponse14sp3 : OCIDataResponse {

        private ServiceInstanceReadProfile serviceInstanceProfileField;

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

        private OCITable agentUserTableField;

        private bool allowCallWaitingForAgentsField;

        private bool allowCallsToAgentsInWrapUpField;

        private bool enableCallQueueWhenNoAgentsAvailableField;

        public ServiceInstanceReadProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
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

        public bool huntAfterNoAnswer {
            get {
                return this.huntAfterNoAnswerField;
            }
            set {
                this.huntAfterNoAnswerField = value;
            }
        }

        public int noAnswerNumberOfRings {
            get {
                return this.noAnswerNumberOfRingsField;
            }
            set {
                this.noAnswerNumberOfRingsField = value;
            }
        }

        public bool forwardAfterTimeout {
            get {
                return this.forwardAfterTimeoutField;
            }
            set {
                this.forwardAfterTimeoutField = value;
            }
        }

        public int forwardTimeoutSeconds {
            get {
                return this.forwardTimeoutSecondsField;
            }
            set {
                this.forwardTimeoutSecondsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardToPhoneNumber {
            get {
                return this.forwardToPhoneNumberField;
            }
            set {
                this.forwardToPhoneNumberField = value;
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

        public bool allowAgentLogoff {
            get {
                return this.allowAgentLogoffField;
            }
            set {
                this.allowAgentLogoffField = value;
            }
        }

        public bool playMusicOnHold {
            get {
                return this.playMusicOnHoldField;
            }
            set {
                this.playMusicOnHoldField = value;
            }
        }

        public bool playComfortMessage {
            get {
                return this.playComfortMessageField;
            }
            set {
                this.playComfortMessageField = value;
            }
        }

        public int timeBetweenComfortMessagesSeconds {
            get {
                return this.timeBetweenComfortMessagesSecondsField;
            }
            set {
                this.timeBetweenComfortMessagesSecondsField = value;
            }
        }

        public bool enableGuardTimer {
            get {
                return this.enableGuardTimerField;
            }
            set {
                this.enableGuardTimerField = value;
            }
        }

        public int guardTimerSeconds {
            get {
                return this.guardTimerSecondsField;
            }
            set {
                this.guardTimerSecondsField = value;
            }
        }

        public OCITable agentUserTable {
            get {
                return this.agentUserTableField;
            }
            set {
                this.agentUserTableField = value;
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

        public bool enableCallQueueWhenNoAgentsAvailable {
            get {
                return this.enableCallQueueWhenNoAgentsAvailableField;
            }
            set {
                this.enableCallQueueWhenNoAgentsAvailableField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetInstanceResponse14 : OCIDataResponse {
        
        private ServiceInstanceReadProfile serviceInstanceProfileField;
        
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
        
        private OCITable agentUserTableField;
        
        private bool allowCallWaitingForAgentsField;
        
        public ServiceInstanceReadProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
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
        
        public bool huntAfterNoAnswer {
            get {
                return this.huntAfterNoAnswerField;
            }
            set {
                this.huntAfterNoAnswerField = value;
            }
        }
        
        public int noAnswerNumberOfRings {
            get {
                return this.noAnswerNumberOfRingsField;
            }
            set {
                this.noAnswerNumberOfRingsField = value;
            }
        }
        
        public bool forwardAfterTimeout {
            get {
                return this.forwardAfterTimeoutField;
            }
            set {
                this.forwardAfterTimeoutField = value;
            }
        }
        
        public int forwardTimeoutSeconds {
            get {
                return this.forwardTimeoutSecondsField;
            }
            set {
                this.forwardTimeoutSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string forwardToPhoneNumber {
            get {
                return this.forwardToPhoneNumberField;
            }
            set {
                this.forwardToPhoneNumberField = value;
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
        
        public bool allowAgentLogoff {
            get {
                return this.allowAgentLogoffField;
            }
            set {
                this.allowAgentLogoffField = value;
            }
        }
        
        public bool playMusicOnHold {
            get {
                return this.playMusicOnHoldField;
            }
            set {
                this.playMusicOnHoldField = value;
            }
        }
        
        public bool playComfortMessage {
            get {
                return this.playComfortMessageField;
            }
            set {
                this.playComfortMessageField = value;
            }
        }
        
        public int timeBetweenComfortMessagesSeconds {
            get {
                return this.timeBetweenComfortMessagesSecondsField;
            }
            set {
                this.timeBetweenComfortMessagesSecondsField = value;
            }
        }
        
        public bool enableGuardTimer {
            get {
                return this.enableGuardTimerField;
            }
            set {
                this.enableGuardTimerField = value;
            }
        }
        
        public int guardTimerSeconds {
            get {
                return this.guardTimerSecondsField;
            }
            set {
                this.guardTimerSecondsField = value;
            }
        }
        
        public OCITable agentUserTable {
            get {
                return this.agentUserTableField;
            }
            set {
                this.agentUserTableField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetAnnouncementResponse : OCIDataResponse {
        
        private CallCenterAnnouncementSelection entranceMessageSelectionField;
        
        private string entranceMessageAudioFileDescriptionField;
        
        private string entranceMessageVideoFileDescriptionField;
        
        private CallCenterAnnouncementSelection periodicComfortMessageSelectionField;
        
        private string periodicComfortMessageAudioFileDescriptionField;
        
        private string periodicComfortMessageVideoFileDescriptionField;
        
        private CallCenterAnnouncementSelection onHoldMessageSelectionField;
        
        private string onHoldMessageAudioFileDescriptionField;
        
        private string onHoldMessageVideoFileDescriptionField;
        
        public CallCenterAnnouncementSelection entranceMessageSelection {
            get {
                return this.entranceMessageSelectionField;
            }
            set {
                this.entranceMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string entranceMessageAudioFileDescription {
            get {
                return this.entranceMessageAudioFileDescriptionField;
            }
            set {
                this.entranceMessageAudioFileDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string entranceMessageVideoFileDescription {
            get {
                return this.entranceMessageVideoFileDescriptionField;
            }
            set {
                this.entranceMessageVideoFileDescriptionField = value;
            }
        }
        
        public CallCenterAnnouncementSelection periodicComfortMessageSelection {
            get {
                return this.periodicComfortMessageSelectionField;
            }
            set {
                this.periodicComfortMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string periodicComfortMessageAudioFileDescription {
            get {
                return this.periodicComfortMessageAudioFileDescriptionField;
            }
            set {
                this.periodicComfortMessageAudioFileDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string periodicComfortMessageVideoFileDescription {
            get {
                return this.periodicComfortMessageVideoFileDescriptionField;
            }
            set {
                this.periodicComfortMessageVideoFileDescriptionField = value;
            }
        }
        
        public CallCenterAnnouncementSelection onHoldMessageSelection {
            get {
                return this.onHoldMessageSelectionField;
            }
            set {
                this.onHoldMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string onHoldMessageAudioFileDescription {
            get {
                return this.onHoldMessageAudioFileDescriptionField;
            }
            set {
                this.onHoldMessageAudioFileDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string onHoldMessageVideoFileDescription {
            get {
                return this.onHoldMessageVideoFileDescriptionField;
            }
            set {
                this.onHoldMessageVideoFileDescriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAdminGetPolicyResponse : OCIDataResponse {
        
        private GroupAdminProfileAccess profileAccessField;
        
        private GroupAdminUserAccess userAccessField;
        
        private GroupAdminAdminAccess adminAccessField;
        
        private GroupAdminDepartmentAccess departmentAccessField;
        
        private GroupAdminAccessDeviceAccess accessDeviceAccessField;

        private GroupAdminEnhancedServiceInstanceAccess enhancedServiceInstanceAccessField;
        
        private GroupAdminFeatureAccessCodeAccess featureAccessCodeAccessField;
        
        private GroupAdminPhoneNumberExtensionAccess phoneNumberExtensionAccessField;

        private GroupAdminServiceAccess serviceAccessField;

        public GroupAdminProfileAccess profileAccess {
            get {
                return this.profileAccessField;
            }
            set {
                this.profileAccessField = value;
            }
        }
        
        public GroupAdminUserAccess userAccess {
            get {
                return this.userAccessField;
            }
            set {
                this.userAccessField = value;
            }
        }
        
        public GroupAdminAdminAccess adminAccess {
            get {
                return this.adminAccessField;
            }
            set {
                this.adminAccessField = value;
            }
        }
        
        public GroupAdminDepartmentAccess departmentAccess {
            get {
                return this.departmentAccessField;
            }
            set {
                this.departmentAccessField = value;
            }
        }
        
        public GroupAdminAccessDeviceAccess accessDeviceAccess {
            get {
                return this.accessDeviceAccessField;
            }
            set {
                this.accessDeviceAccessField = value;
            }
        }

        public GroupAdminEnhancedServiceInstanceAccess enhancedServiceInstanceAccess {
            get {
                return this.enhancedServiceInstanceAccessField;
            }
            set {
                this.enhancedServiceInstanceAccessField = value;
            }
        }
        
        public GroupAdminFeatureAccessCodeAccess featureAccessCodeAccess {
            get {
                return this.featureAccessCodeAccessField;
            }
            set {
                this.featureAccessCodeAccessField = value;
            }
        }
        
        public GroupAdminPhoneNumberExtensionAccess phoneNumberExtensionAccess {
            get {
                return this.phoneNumberExtensionAccessField;
            }
            set {
                this.phoneNumberExtensionAccessField = value;
            }
        }

        public GroupAdminServiceAccess serviceAccess {
            get {
                return this.serviceAccessField;
            }
            set {
                this.serviceAccessField = value;
            }
        }
    }
}
