namespace BroadWorksSchema.Release.R21_0.OCI {
    
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class EnterpriseEnhancedCallLogsGetListRequest17sp4 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private EnhancedCallLogsCallLogsRequestType callLogTypeField;
        
        private bool callLogTypeFieldSpecified;
        
        private object[] itemsField;
        
        private EnhancedCallLogsTimeRange dateTimeRangeField;
        
        private EnhancedCallLogsNumberFilter numberFilterField;
        
        private EnhancedCallLogsRedirectedNumberFilter redirectedNumberFilterField;
        
        private EnhancedCallLogsAccountAuthorizationCodeFilter accountAuthorizationCodeFilterField;
        
        private EnhancedCallLogsCallAuthorizationCodeFilter callAuthorizationCodeFilterField;
        
        private EnhancedCallLogsSubscriberType subscriberTypeField;
        
        private bool subscriberTypeFieldSpecified;
        
        private EnhancedCallLogsResponsePagingControl responsePagingControlField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }

        public EnhancedCallLogsCallLogsRequestType callLogType {
            get {
                return this.callLogTypeField;
            }
            set {
                this.callLogTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callLogTypeSpecified {
            get {
                return this.callLogTypeFieldSpecified;
            }
            set {
                this.callLogTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("groupId", typeof(string), DataType="token")]
        [System.Xml.Serialization.XmlElementAttribute("userDnRange", typeof(DNRange))]
        [System.Xml.Serialization.XmlElementAttribute("userExtensionRange", typeof(ExtensionRange17))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        public EnhancedCallLogsTimeRange dateTimeRange {
            get {
                return this.dateTimeRangeField;
            }
            set {
                this.dateTimeRangeField = value;
            }
        }

        public EnhancedCallLogsNumberFilter numberFilter {
            get {
                return this.numberFilterField;
            }
            set {
                this.numberFilterField = value;
            }
        }

        public EnhancedCallLogsRedirectedNumberFilter redirectedNumberFilter {
            get {
                return this.redirectedNumberFilterField;
            }
            set {
                this.redirectedNumberFilterField = value;
            }
        }

        public EnhancedCallLogsAccountAuthorizationCodeFilter accountAuthorizationCodeFilter {
            get {
                return this.accountAuthorizationCodeFilterField;
            }
            set {
                this.accountAuthorizationCodeFilterField = value;
            }
        }

        public EnhancedCallLogsCallAuthorizationCodeFilter callAuthorizationCodeFilter {
            get {
                return this.callAuthorizationCodeFilterField;
            }
            set {
                this.callAuthorizationCodeFilterField = value;
            }
        }

        public EnhancedCallLogsSubscriberType subscriberType {
            get {
                return this.subscriberTypeField;
            }
            set {
                this.subscriberTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subscriberTypeSpecified {
            get {
                return this.subscriberTypeFieldSpecified;
            }
            set {
                this.subscriberTypeFieldSpecified = value;
            }
        }

        public EnhancedCallLogsResponsePagingControl responsePagingControl {
            get {
                return this.responsePagingControlField;
            }
            set {
                this.responsePagingControlField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class EnterpriseBroadWorksMobilityMobileSubscriberDirectoryNumberGetAvailableListRequest : OCIRequest {
        
        private string serviceProviderIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserVideoAddOnGetRequest14 : OCIRequest {
        
        private string userIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserMeetMeConferencingGetConferenceRequest : OCIRequest {
        
        private string userIdField;
        
        private MeetMeConferencingConferenceKey conferenceKeyField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        public MeetMeConferencingConferenceKey conferenceKey {
            get {
                return this.conferenceKeyField;
            }
            set {
                this.conferenceKeyField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserMeetMeConferencingAddConferenceRequest : OCIRequest {
        
        private string userIdField;
        
        private string bridgeIdField;
        
        private string titleField;
        
        private int estimatedParticipantsField;
        
        private bool estimatedParticipantsFieldSpecified;
        
        private object itemField;
        
        private string accountCodeField;
        
        private bool muteAllAttendeesOnEntryField;
        
        private bool endConferenceOnModeratorExitField;
        
        private bool moderatorRequiredField;
        
        private MeetMeConferencingConferenceAttendeeNotification attendeeNotificationField;
        
        private MeetMeConferencingConferenceSchedule conferenceScheduleField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string bridgeId {
            get {
                return this.bridgeIdField;
            }
            set {
                this.bridgeIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        public int estimatedParticipants {
            get {
                return this.estimatedParticipantsField;
            }
            set {
                this.estimatedParticipantsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool estimatedParticipantsSpecified {
            get {
                return this.estimatedParticipantsFieldSpecified;
            }
            set {
                this.estimatedParticipantsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("maxParticipants", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("restrictParticipants", typeof(bool))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string accountCode {
            get {
                return this.accountCodeField;
            }
            set {
                this.accountCodeField = value;
            }
        }

        public bool muteAllAttendeesOnEntry {
            get {
                return this.muteAllAttendeesOnEntryField;
            }
            set {
                this.muteAllAttendeesOnEntryField = value;
            }
        }

        public bool endConferenceOnModeratorExit {
            get {
                return this.endConferenceOnModeratorExitField;
            }
            set {
                this.endConferenceOnModeratorExitField = value;
            }
        }

        public bool moderatorRequired {
            get {
                return this.moderatorRequiredField;
            }
            set {
                this.moderatorRequiredField = value;
            }
        }

        public MeetMeConferencingConferenceAttendeeNotification attendeeNotification {
            get {
                return this.attendeeNotificationField;
            }
            set {
                this.attendeeNotificationField = value;
            }
        }

        public MeetMeConferencingConferenceSchedule conferenceSchedule {
            get {
                return this.conferenceScheduleField;
            }
            set {
                this.conferenceScheduleField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserGetRequest18 : OCIRequest {
        
        private string userIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserCallCenterModifyRequest17sp4 : OCIRequest {
        
        private string userIdField;
        
        private AgentACDState agentACDStateField;
        
        private bool agentACDStateFieldSpecified;
        
        private string agentThresholdProfileNameField;

        private string agentUnavailableCodeField;
        
        private bool useDefaultGuardTimerField;
        
        private bool useDefaultGuardTimerFieldSpecified;
        
        private bool enableGuardTimerField;
        
        private bool enableGuardTimerFieldSpecified;
        
        private int guardTimerSecondsField;
        
        private bool guardTimerSecondsFieldSpecified;
        
        private bool useSystemDefaultUnavailableSettingsField;
        
        private bool useSystemDefaultUnavailableSettingsFieldSpecified;
        
        private bool forceAgentUnavailableOnDNDActivationField;
        
        private bool forceAgentUnavailableOnDNDActivationFieldSpecified;
        
        private bool forceAgentUnavailableOnPersonalCallsField;
        
        private bool forceAgentUnavailableOnPersonalCallsFieldSpecified;
        
        private bool forceAgentUnavailableOnBouncedCallLimitField;
        
        private bool forceAgentUnavailableOnBouncedCallLimitFieldSpecified;
        
        private int numberConsecutiveBouncedCallsToForceAgentUnavailableField;
        
        private bool numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified;
        
        private bool forceAgentUnavailableOnNotReachableField;
        
        private bool forceAgentUnavailableOnNotReachableFieldSpecified;
        
        private bool makeOutgoingCallsAsCallCenterField;
        
        private bool makeOutgoingCallsAsCallCenterFieldSpecified;
        
        private DNISKey outgoingCallDNISField;
        
        private CallCenterAgentAvailability[] callCenterAvailabilityField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        public AgentACDState agentACDState {
            get {
                return this.agentACDStateField;
            }
            set {
                this.agentACDStateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentACDStateSpecified {
            get {
                return this.agentACDStateFieldSpecified;
            }
            set {
                this.agentACDStateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string agentThresholdProfileName {
            get {
                return this.agentThresholdProfileNameField;
            }
            set {
                this.agentThresholdProfileNameField = value;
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

        public bool useDefaultGuardTimer {
            get {
                return this.useDefaultGuardTimerField;
            }
            set {
                this.useDefaultGuardTimerField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useDefaultGuardTimerSpecified {
            get {
                return this.useDefaultGuardTimerFieldSpecified;
            }
            set {
                this.useDefaultGuardTimerFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGuardTimerSpecified {
            get {
                return this.enableGuardTimerFieldSpecified;
            }
            set {
                this.enableGuardTimerFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guardTimerSecondsSpecified {
            get {
                return this.guardTimerSecondsFieldSpecified;
            }
            set {
                this.guardTimerSecondsFieldSpecified = value;
            }
        }

        public bool useSystemDefaultUnavailableSettings {
            get {
                return this.useSystemDefaultUnavailableSettingsField;
            }
            set {
                this.useSystemDefaultUnavailableSettingsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemDefaultUnavailableSettingsSpecified {
            get {
                return this.useSystemDefaultUnavailableSettingsFieldSpecified;
            }
            set {
                this.useSystemDefaultUnavailableSettingsFieldSpecified = value;
            }
        }

        public bool forceAgentUnavailableOnDNDActivation {
            get {
                return this.forceAgentUnavailableOnDNDActivationField;
            }
            set {
                this.forceAgentUnavailableOnDNDActivationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnDNDActivationSpecified {
            get {
                return this.forceAgentUnavailableOnDNDActivationFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnDNDActivationFieldSpecified = value;
            }
        }

        public bool forceAgentUnavailableOnPersonalCalls {
            get {
                return this.forceAgentUnavailableOnPersonalCallsField;
            }
            set {
                this.forceAgentUnavailableOnPersonalCallsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnPersonalCallsSpecified {
            get {
                return this.forceAgentUnavailableOnPersonalCallsFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnPersonalCallsFieldSpecified = value;
            }
        }

        public bool forceAgentUnavailableOnBouncedCallLimit {
            get {
                return this.forceAgentUnavailableOnBouncedCallLimitField;
            }
            set {
                this.forceAgentUnavailableOnBouncedCallLimitField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnBouncedCallLimitSpecified {
            get {
                return this.forceAgentUnavailableOnBouncedCallLimitFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnBouncedCallLimitFieldSpecified = value;
            }
        }

        public int numberConsecutiveBouncedCallsToForceAgentUnavailable {
            get {
                return this.numberConsecutiveBouncedCallsToForceAgentUnavailableField;
            }
            set {
                this.numberConsecutiveBouncedCallsToForceAgentUnavailableField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberConsecutiveBouncedCallsToForceAgentUnavailableSpecified {
            get {
                return this.numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified;
            }
            set {
                this.numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified = value;
            }
        }

        public bool forceAgentUnavailableOnNotReachable {
            get {
                return this.forceAgentUnavailableOnNotReachableField;
            }
            set {
                this.forceAgentUnavailableOnNotReachableField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnNotReachableSpecified {
            get {
                return this.forceAgentUnavailableOnNotReachableFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnNotReachableFieldSpecified = value;
            }
        }

        public bool makeOutgoingCallsAsCallCenter {
            get {
                return this.makeOutgoingCallsAsCallCenterField;
            }
            set {
                this.makeOutgoingCallsAsCallCenterField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool makeOutgoingCallsAsCallCenterSpecified {
            get {
                return this.makeOutgoingCallsAsCallCenterFieldSpecified;
            }
            set {
                this.makeOutgoingCallsAsCallCenterFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DNISKey outgoingCallDNIS {
            get {
                return this.outgoingCallDNISField;
            }
            set {
                this.outgoingCallDNISField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("callCenterAvailability")]
        public CallCenterAgentAvailability[] callCenterAvailability {
            get {
                return this.callCenterAvailabilityField;
            }
            set {
                this.callCenterAvailabilityField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class CallCenterAgentAvailability : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool availableField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }

        public bool available {
            get {
                return this.availableField;
            }
            set {
                this.availableField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserCallCenterModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private AgentACDState agentACDStateField;
        
        private bool agentACDStateFieldSpecified;
        
        private string agentUnavailableCodeField;
        
        private bool useDefaultGuardTimerField;
        
        private bool useDefaultGuardTimerFieldSpecified;
        
        private bool enableGuardTimerField;
        
        private bool enableGuardTimerFieldSpecified;
        
        private int guardTimerSecondsField;
        
        private bool guardTimerSecondsFieldSpecified;
        
        private bool useSystemDefaultUnavailableSettingsField;
        
        private bool useSystemDefaultUnavailableSettingsFieldSpecified;
        
        private bool forceAgentUnavailableOnDNDActivationField;
        
        private bool forceAgentUnavailableOnDNDActivationFieldSpecified;
        
        private bool forceUnavailableOnPersonalCallsField;
        
        private bool forceUnavailableOnPersonalCallsFieldSpecified;
        
        private bool forceAgentUnavailableOnBouncedCallLimitField;
        
        private bool forceAgentUnavailableOnBouncedCallLimitFieldSpecified;
        
        private int numberConsecutiveBouncedCallsToForceAgentUnavailableField;
        
        private bool numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified;
        
        private bool makeOutgoingCallsAsCallCenterField;
        
        private bool makeOutgoingCallsAsCallCenterFieldSpecified;
        
        private DNISKey outgoingCallDNISField;
        
        private CallCenterAgentAvailability[] callCenterAvailabilityField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        public AgentACDState agentACDState {
            get {
                return this.agentACDStateField;
            }
            set {
                this.agentACDStateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentACDStateSpecified {
            get {
                return this.agentACDStateFieldSpecified;
            }
            set {
                this.agentACDStateFieldSpecified = value;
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

        public bool useDefaultGuardTimer {
            get {
                return this.useDefaultGuardTimerField;
            }
            set {
                this.useDefaultGuardTimerField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useDefaultGuardTimerSpecified {
            get {
                return this.useDefaultGuardTimerFieldSpecified;
            }
            set {
                this.useDefaultGuardTimerFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGuardTimerSpecified {
            get {
                return this.enableGuardTimerFieldSpecified;
            }
            set {
                this.enableGuardTimerFieldSpecified = value;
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guardTimerSecondsSpecified {
            get {
                return this.guardTimerSecondsFieldSpecified;
            }
            set {
                this.guardTimerSecondsFieldSpecified = value;
            }
        }

        public bool useSystemDefaultUnavailableSettings {
            get {
                return this.useSystemDefaultUnavailableSettingsField;
            }
            set {
                this.useSystemDefaultUnavailableSettingsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useSystemDefaultUnavailableSettingsSpecified {
            get {
                return this.useSystemDefaultUnavailableSettingsFieldSpecified;
            }
            set {
                this.useSystemDefaultUnavailableSettingsFieldSpecified = value;
            }
        }

        public bool forceAgentUnavailableOnDNDActivation {
            get {
                return this.forceAgentUnavailableOnDNDActivationField;
            }
            set {
                this.forceAgentUnavailableOnDNDActivationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnDNDActivationSpecified {
            get {
                return this.forceAgentUnavailableOnDNDActivationFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnDNDActivationFieldSpecified = value;
            }
        }

        public bool forceUnavailableOnPersonalCalls {
            get {
                return this.forceUnavailableOnPersonalCallsField;
            }
            set {
                this.forceUnavailableOnPersonalCallsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceUnavailableOnPersonalCallsSpecified {
            get {
                return this.forceUnavailableOnPersonalCallsFieldSpecified;
            }
            set {
                this.forceUnavailableOnPersonalCallsFieldSpecified = value;
            }
        }

        public bool forceAgentUnavailableOnBouncedCallLimit {
            get {
                return this.forceAgentUnavailableOnBouncedCallLimitField;
            }
            set {
                this.forceAgentUnavailableOnBouncedCallLimitField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceAgentUnavailableOnBouncedCallLimitSpecified {
            get {
                return this.forceAgentUnavailableOnBouncedCallLimitFieldSpecified;
            }
            set {
                this.forceAgentUnavailableOnBouncedCallLimitFieldSpecified = value;
            }
        }

        public int numberConsecutiveBouncedCallsToForceAgentUnavailable {
            get {
                return this.numberConsecutiveBouncedCallsToForceAgentUnavailableField;
            }
            set {
                this.numberConsecutiveBouncedCallsToForceAgentUnavailableField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberConsecutiveBouncedCallsToForceAgentUnavailableSpecified {
            get {
                return this.numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified;
            }
            set {
                this.numberConsecutiveBouncedCallsToForceAgentUnavailableFieldSpecified = value;
            }
        }

        public bool makeOutgoingCallsAsCallCenter {
            get {
                return this.makeOutgoingCallsAsCallCenterField;
            }
            set {
                this.makeOutgoingCallsAsCallCenterField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool makeOutgoingCallsAsCallCenterSpecified {
            get {
                return this.makeOutgoingCallsAsCallCenterFieldSpecified;
            }
            set {
                this.makeOutgoingCallsAsCallCenterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DNISKey outgoingCallDNIS {
            get {
                return this.outgoingCallDNISField;
            }
            set {
                this.outgoingCallDNISField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("callCenterAvailability")]
        public CallCenterAgentAvailability[] callCenterAvailability {
            get {
                return this.callCenterAvailabilityField;
            }
            set {
                this.callCenterAvailabilityField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserCallCenterGetRequest17sp4 : OCIRequest {
        
        private string userIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class UserCallCenterGetRequest17 : OCIRequest {
        
        private string userIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
}
