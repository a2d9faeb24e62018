namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterSupervisorReportingGetResponse : OCIDataResponse {
        
        private string reportingServerNameField;
        
        private OCITable supervisorTableField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string reportingServerName {
            get {
                return this.reportingServerNameField;
            }
            set {
                this.reportingServerNameField = value;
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
    public partial class GroupCallCenterGetInstanceStatisticsReportingResponse : OCIDataResponse {
        
        private bool generateDailyReportField;
        
        private int collectionPeriodMinutesField;
        
        private string reportingEmailAddress1Field;
        
        private string reportingEmailAddress2Field;
        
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetInstanceResponse14sp9 : OCIDataResponse {
        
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
        
        private CallCenterStatisticsSource statisticsSourceField;
        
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

        public CallCenterStatisticsSource statisticsSource {
            get {
                return this.statisticsSourceField;
            }
            set {
                this.statisticsSourceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetAvailableUserListResponse : OCIDataResponse {
        
        private OCITable userTableField;
        
        public OCITable userTable {
            get {
                return this.userTableField;
            }
            set {
                this.userTableField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterGetAnnouncementResponse14sp6 : OCIDataResponse {
        
        private CallCenterAnnouncementSelection entranceMessageSelectionField;
        
        private string entranceMessageAudioFileDescriptionField;
        
        private string entranceMessageVideoFileDescriptionField;
        
        private CallCenterAnnouncementSelection periodicComfortMessageSelectionField;
        
        private string periodicComfortMessageAudioFileDescriptionField;
        
        private string periodicComfortMessageVideoFileDescriptionField;
        
        private CallCenterMusicOnHoldSourceRead onHoldSourceField;
        
        private bool onHoldUseAlternateSourceForInternalCallsField;
        
        private CallCenterMusicOnHoldSourceRead onHoldInternalSourceField;
        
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
        
        public CallCenterMusicOnHoldSourceRead onHoldSource {
            get {
                return this.onHoldSourceField;
            }
            set {
                this.onHoldSourceField = value;
            }
        }
        
        public bool onHoldUseAlternateSourceForInternalCalls {
            get {
                return this.onHoldUseAlternateSourceForInternalCallsField;
            }
            set {
                this.onHoldUseAlternateSourceForInternalCallsField = value;
            }
        }
        
        public CallCenterMusicOnHoldSourceRead onHoldInternalSource {
            get {
                return this.onHoldInternalSourceField;
            }
            set {
                this.onHoldInternalSourceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterEnhancedGetResponse : OCIDataResponse {
        
        private bool overrideAgentWrapUpTimeField;
        
        private int wrapUpSecondsField;
        
        private bool wrapUpSecondsFieldSpecified;
        
        public bool overrideAgentWrapUpTime {
            get {
                return this.overrideAgentWrapUpTimeField;
            }
            set {
                this.overrideAgentWrapUpTimeField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAutoAttendantGetInstanceResponse14 : OCIDataResponse {
        
        private ServiceInstanceReadProfile serviceInstanceProfileField;
        
        private bool enableVideoField;
        
        private string businessHoursField;
        
        private string holidayScheduleNameField;
        
        private AutoAttendantDialingScope extensionDialingScopeField;
        
        private AutoAttendantDialingScope nameDialingScopeField;
        
        private AutoAttendantNameDialingEntry nameDialingEntriesField;
        
        private AutoAttendantReadMenu businessHoursMenuField;
        
        private AutoAttendantReadMenu afterHoursMenuField;
        
        public ServiceInstanceReadProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string holidayScheduleName {
            get {
                return this.holidayScheduleNameField;
            }
            set {
                this.holidayScheduleNameField = value;
            }
        }
        
        public AutoAttendantDialingScope extensionDialingScope {
            get {
                return this.extensionDialingScopeField;
            }
            set {
                this.extensionDialingScopeField = value;
            }
        }
        
        public AutoAttendantDialingScope nameDialingScope {
            get {
                return this.nameDialingScopeField;
            }
            set {
                this.nameDialingScopeField = value;
            }
        }
        
        public AutoAttendantNameDialingEntry nameDialingEntries {
            get {
                return this.nameDialingEntriesField;
            }
            set {
                this.nameDialingEntriesField = value;
            }
        }
        
        public AutoAttendantReadMenu businessHoursMenu {
            get {
                return this.businessHoursMenuField;
            }
            set {
                this.businessHoursMenuField = value;
            }
        }
        
        public AutoAttendantReadMenu afterHoursMenu {
            get {
                return this.afterHoursMenuField;
            }
            set {
                this.afterHoursMenuField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAccessDeviceGetResponse14sp6 : OCIDataResponse {
        
        private string deviceTypeField;

        private string protocolField;
        
        private string netAddressField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string outboundProxyServerNetAddressField;

        private string stunServerNetAddressField;

        private string macAddressField;
        
        private string serialNumberField;
        
        private string descriptionField;
        
        private UnboundedPositiveInt numberOfPortsField;
        
        private int numberOfAssignedPortsField;
        
        private AccessDeviceStatus statusField;
        
        private AccessDeviceEnhancedConfigurationMode configurationModeField;
        
        private bool configurationModeFieldSpecified;
        
        private string configurationFileNameField;
        
        private string physicalLocationField;
        
        private TransportProtocol transportProtocolField;
        
        private bool transportProtocolFieldSpecified;
        
        private string mobilityManagerProvisioningURLField;
        
        private string mobilityManagerProvisioningUserNameField;
        
        private int mobilityManagerDefaultOriginatingServiceKeyField;
        
        private bool mobilityManagerDefaultOriginatingServiceKeyFieldSpecified;
        
        private int mobilityManagerDefaultTerminatingServiceKeyField;
        
        private bool mobilityManagerDefaultTerminatingServiceKeyFieldSpecified;
        
        private bool useCustomUserNamePasswordField;
        
        private bool useCustomUserNamePasswordFieldSpecified;
        
        private string userNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
        
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string outboundProxyServerNetAddress {
            get {
                return this.outboundProxyServerNetAddressField;
            }
            set {
                this.outboundProxyServerNetAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string stunServerNetAddress {
            get {
                return this.stunServerNetAddressField;
            }
            set {
                this.stunServerNetAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string macAddress {
            get {
                return this.macAddressField;
            }
            set {
                this.macAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public UnboundedPositiveInt numberOfPorts {
            get {
                return this.numberOfPortsField;
            }
            set {
                this.numberOfPortsField = value;
            }
        }
        
        public int numberOfAssignedPorts {
            get {
                return this.numberOfAssignedPortsField;
            }
            set {
                this.numberOfAssignedPortsField = value;
            }
        }
        
        public AccessDeviceStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public AccessDeviceEnhancedConfigurationMode configurationMode {
            get {
                return this.configurationModeField;
            }
            set {
                this.configurationModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool configurationModeSpecified {
            get {
                return this.configurationModeFieldSpecified;
            }
            set {
                this.configurationModeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string configurationFileName {
            get {
                return this.configurationFileNameField;
            }
            set {
                this.configurationFileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string physicalLocation {
            get {
                return this.physicalLocationField;
            }
            set {
                this.physicalLocationField = value;
            }
        }
        
        public TransportProtocol transportProtocol {
            get {
                return this.transportProtocolField;
            }
            set {
                this.transportProtocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transportProtocolSpecified {
            get {
                return this.transportProtocolFieldSpecified;
            }
            set {
                this.transportProtocolFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilityManagerProvisioningURL {
            get {
                return this.mobilityManagerProvisioningURLField;
            }
            set {
                this.mobilityManagerProvisioningURLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilityManagerProvisioningUserName {
            get {
                return this.mobilityManagerProvisioningUserNameField;
            }
            set {
                this.mobilityManagerProvisioningUserNameField = value;
            }
        }
        
        public int mobilityManagerDefaultOriginatingServiceKey {
            get {
                return this.mobilityManagerDefaultOriginatingServiceKeyField;
            }
            set {
                this.mobilityManagerDefaultOriginatingServiceKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobilityManagerDefaultOriginatingServiceKeySpecified {
            get {
                return this.mobilityManagerDefaultOriginatingServiceKeyFieldSpecified;
            }
            set {
                this.mobilityManagerDefaultOriginatingServiceKeyFieldSpecified = value;
            }
        }
        
        public int mobilityManagerDefaultTerminatingServiceKey {
            get {
                return this.mobilityManagerDefaultTerminatingServiceKeyField;
            }
            set {
                this.mobilityManagerDefaultTerminatingServiceKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mobilityManagerDefaultTerminatingServiceKeySpecified {
            get {
                return this.mobilityManagerDefaultTerminatingServiceKeyFieldSpecified;
            }
            set {
                this.mobilityManagerDefaultTerminatingServiceKeyFieldSpecified = value;
            }
        }
        
        public bool useCustomUserNamePassword {
            get {
                return this.useCustomUserNamePasswordField;
            }
            set {
                this.useCustomUserNamePasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useCustomUserNamePasswordSpecified {
            get {
                return this.useCustomUserNamePasswordFieldSpecified;
            }
            set {
                this.useCustomUserNamePasswordFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserVoiceMessagingUserGetVoicePortalPasswordInfoResponse : OCIDataResponse {
        
        private bool isLoginDisabledField;
        
        private object itemField;
        
        private string passwordField;
        
        public bool isLoginDisabled {
            get {
                return this.isLoginDisabledField;
            }
            set {
                this.isLoginDisabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("doesNotExpire", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("expirationDays", typeof(int))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserVoiceMessagingUserGetAdvancedVoiceManagementResponse : OCIDataResponse {
        
        private VoiceMessagingUserMailServerSelection mailServerSelectionField;
        
        private string groupMailServerEmailAddressField;
        
        private string groupMailServerUserIdField;
        
        private string groupMailServerPasswordField;
        
        private object itemField;
        
        private string personalMailServerNetAddressField;
        
        private VoiceMessagingMailServerProtocol personalMailServerProtocolField;
        
        private bool personalMailServerRealDeleteForImapField;
        
        private string personalMailServerEmailAddressField;
        
        private string personalMailServerUserIdField;
        
        private string personalMailServerPasswordField;
        
        public VoiceMessagingUserMailServerSelection mailServerSelection {
            get {
                return this.mailServerSelectionField;
            }
            set {
                this.mailServerSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupMailServerEmailAddress {
            get {
                return this.groupMailServerEmailAddressField;
            }
            set {
                this.groupMailServerEmailAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupMailServerUserId {
            get {
                return this.groupMailServerUserIdField;
            }
            set {
                this.groupMailServerUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupMailServerPassword {
            get {
                return this.groupMailServerPasswordField;
            }
            set {
                this.groupMailServerPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("groupMailServerFullMailboxLimit", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("useGroupDefaultMailServerFullMailboxLimit", typeof(bool))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalMailServerNetAddress {
            get {
                return this.personalMailServerNetAddressField;
            }
            set {
                this.personalMailServerNetAddressField = value;
            }
        }
        
        public VoiceMessagingMailServerProtocol personalMailServerProtocol {
            get {
                return this.personalMailServerProtocolField;
            }
            set {
                this.personalMailServerProtocolField = value;
            }
        }
        
        public bool personalMailServerRealDeleteForImap {
            get {
                return this.personalMailServerRealDeleteForImapField;
            }
            set {
                this.personalMailServerRealDeleteForImapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalMailServerEmailAddress {
            get {
                return this.personalMailServerEmailAddressField;
            }
            set {
                this.personalMailServerEmailAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalMailServerUserId {
            get {
                return this.personalMailServerUserIdField;
            }
            set {
                this.personalMailServerUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string personalMailServerPassword {
            get {
                return this.personalMailServerPasswordField;
            }
            set {
                this.personalMailServerPasswordField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserSimultaneousRingPersonalGetResponse : OCIDataResponse {
        
        private bool isActiveField;
        
        private SimultaneousRingSelection incomingCallsField;
        
        private string[] simRingPhoneNumberField;
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public SimultaneousRingSelection incomingCalls {
            get {
                return this.incomingCallsField;
            }
            set {
                this.incomingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("simRingPhoneNumber", DataType="token")]
        public string[] simRingPhoneNumber {
            get {
                return this.simRingPhoneNumberField;
            }
            set {
                this.simRingPhoneNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserSimultaneousRingFamilyGetResponse : OCIDataResponse {
        
        private bool isActiveField;
        
        private SimultaneousRingSelection incomingCallsField;
        
        private string[] simRingPhoneNumberField;
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public SimultaneousRingSelection incomingCalls {
            get {
                return this.incomingCallsField;
            }
            set {
                this.incomingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("simRingPhoneNumber", DataType="token")]
        public string[] simRingPhoneNumber {
            get {
                return this.simRingPhoneNumberField;
            }
            set {
                this.simRingPhoneNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserSharedCallAppearanceGetResponse14 : OCIDataResponse {
        
        private bool alertAllAppearancesForClickToDialCallsField;
        
        private int maxAppearancesField;
        
        private bool enableMultipleCallArrangementField;
        
        private bool multipleCallArrangementIsActiveField;
        
        private OCITable endpointTableField;
        
        private bool allowBridgingBetweenLocationsField;

        private SharedCallAppearanceBridgeWarningTone bridgeWarningToneField;


        public bool alertAllAppearancesForClickToDialCalls {
            get {
                return this.alertAllAppearancesForClickToDialCallsField;
            }
            set {
                this.alertAllAppearancesForClickToDialCallsField = value;
            }
        }
        
        public int maxAppearances {
            get {
                return this.maxAppearancesField;
            }
            set {
                this.maxAppearancesField = value;
            }
        }
        
        public bool enableMultipleCallArrangement {
            get {
                return this.enableMultipleCallArrangementField;
            }
            set {
                this.enableMultipleCallArrangementField = value;
            }
        }
        
        public bool multipleCallArrangementIsActive {
            get {
                return this.multipleCallArrangementIsActiveField;
            }
            set {
                this.multipleCallArrangementIsActiveField = value;
            }
        }
        
        public OCITable endpointTable {
            get {
                return this.endpointTableField;
            }
            set {
                this.endpointTableField = value;
            }
        }
        
        public bool allowBridgingBetweenLocations {
            get {
                return this.allowBridgingBetweenLocationsField;
            }
            set {
                this.allowBridgingBetweenLocationsField = value;
            }
        }
        
        public SharedCallAppearanceBridgeWarningTone bridgeWarningTone {
            get {
                return this.bridgeWarningToneField;
            }
            set {
                this.bridgeWarningToneField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserSequentialRingGetResponse13mp16 : OCIDataResponse {
        
        private bool ringBaseLocationFirstField;
        
        private int baseLocationNumberOfRingsField;
        
        private bool continueIfBaseLocationIsBusyField;
        
        private bool callerMayStopSearchField;
        
        private SequentialRingLocation location01Field;
        
        private SequentialRingLocation location02Field;
        
        private SequentialRingLocation location03Field;
        
        private SequentialRingLocation location04Field;
        
        private SequentialRingLocation location05Field;
        
        private OCITable criteriaTableField;
        
        public bool ringBaseLocationFirst {
            get {
                return this.ringBaseLocationFirstField;
            }
            set {
                this.ringBaseLocationFirstField = value;
            }
        }
        
        public int baseLocationNumberOfRings {
            get {
                return this.baseLocationNumberOfRingsField;
            }
            set {
                this.baseLocationNumberOfRingsField = value;
            }
        }
        
        public bool continueIfBaseLocationIsBusy {
            get {
                return this.continueIfBaseLocationIsBusyField;
            }
            set {
                this.continueIfBaseLocationIsBusyField = value;
            }
        }
        
        public bool callerMayStopSearch {
            get {
                return this.callerMayStopSearchField;
            }
            set {
                this.callerMayStopSearchField = value;
            }
        }
        
        public SequentialRingLocation Location01 {
            get {
                return this.location01Field;
            }
            set {
                this.location01Field = value;
            }
        }
        
        public SequentialRingLocation Location02 {
            get {
                return this.location02Field;
            }
            set {
                this.location02Field = value;
            }
        }
        
        public SequentialRingLocation Location03 {
            get {
                return this.location03Field;
            }
            set {
                this.location03Field = value;
            }
        }
        
        public SequentialRingLocation Location04 {
            get {
                return this.location04Field;
            }
            set {
                this.location04Field = value;
            }
        }
        
        public SequentialRingLocation Location05 {
            get {
                return this.location05Field;
            }
            set {
                this.location05Field = value;
            }
        }
        
        public OCITable criteriaTable {
            get {
                return this.criteriaTableField;
            }
            set {
                this.criteriaTableField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserPrivacyGetResponse : OCIDataResponse {
        
        private bool enableDirectoryPrivacyField;
        
        public bool enableDirectoryPrivacy {
            get {
                return this.enableDirectoryPrivacyField;
            }
            set {
                this.enableDirectoryPrivacyField = value;
            }
        }
    }
}
