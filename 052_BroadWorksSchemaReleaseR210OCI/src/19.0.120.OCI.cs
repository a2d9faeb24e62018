namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupServiceInstancePrivacyGetRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupSpeedDial100GetRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointNightServiceGetRequest : OCIRequest {
        
        private string serviceUserIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointNightServiceModifyRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private CallCenterScheduledServiceAction actionField;
        
        private bool actionFieldSpecified;
        
        private string businessHoursField;
        
        private bool forceNightServiceField;
        
        private bool forceNightServiceFieldSpecified;
        
        private string transferPhoneNumberField;
        
        private bool playAnnouncementBeforeActionField;
        
        private bool playAnnouncementBeforeActionFieldSpecified;
        
        private ExtendedFileResourceSelection audioMessageSelectionField;
        
        private bool audioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify audioUrlListField;
        
        private CallCenterAnnouncementFileListModify audioFileListField;
        
        private ExtendedFileResourceSelection videoMessageSelectionField;
        
        private bool videoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify videoUrlListField;
        
        private CallCenterAnnouncementFileListModify videoFileListField;
        
        private CallCenterManualNightServiceAnnouncementMode manualAnnouncementModeField;
        
        private bool manualAnnouncementModeFieldSpecified;
        
        private ExtendedFileResourceSelection manualAudioMessageSelectionField;
        
        private bool manualAudioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify manualAudioUrlListField;
        
        private CallCenterAnnouncementFileListModify manualAudioFileListField;
        
        private ExtendedFileResourceSelection manualVideoMessageSelectionField;
        
        private bool manualVideoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify manualVideoUrlListField;
        
        private CallCenterAnnouncementFileListModify manualVideoFileListField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public CallCenterScheduledServiceAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actionSpecified {
            get {
                return this.actionFieldSpecified;
            }
            set {
                this.actionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }
        
        public bool forceNightService {
            get {
                return this.forceNightServiceField;
            }
            set {
                this.forceNightServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceNightServiceSpecified {
            get {
                return this.forceNightServiceFieldSpecified;
            }
            set {
                this.forceNightServiceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string transferPhoneNumber {
            get {
                return this.transferPhoneNumberField;
            }
            set {
                this.transferPhoneNumberField = value;
            }
        }
        
        public bool playAnnouncementBeforeAction {
            get {
                return this.playAnnouncementBeforeActionField;
            }
            set {
                this.playAnnouncementBeforeActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playAnnouncementBeforeActionSpecified {
            get {
                return this.playAnnouncementBeforeActionFieldSpecified;
            }
            set {
                this.playAnnouncementBeforeActionFieldSpecified = value;
            }
        }
        
        public ExtendedFileResourceSelection audioMessageSelection {
            get {
                return this.audioMessageSelectionField;
            }
            set {
                this.audioMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMessageSelectionSpecified {
            get {
                return this.audioMessageSelectionFieldSpecified;
            }
            set {
                this.audioMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify audioUrlList {
            get {
                return this.audioUrlListField;
            }
            set {
                this.audioUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify audioFileList {
            get {
                return this.audioFileListField;
            }
            set {
                this.audioFileListField = value;
            }
        }
        
        public ExtendedFileResourceSelection videoMessageSelection {
            get {
                return this.videoMessageSelectionField;
            }
            set {
                this.videoMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMessageSelectionSpecified {
            get {
                return this.videoMessageSelectionFieldSpecified;
            }
            set {
                this.videoMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify videoUrlList {
            get {
                return this.videoUrlListField;
            }
            set {
                this.videoUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify videoFileList {
            get {
                return this.videoFileListField;
            }
            set {
                this.videoFileListField = value;
            }
        }
        
        public CallCenterManualNightServiceAnnouncementMode manualAnnouncementMode {
            get {
                return this.manualAnnouncementModeField;
            }
            set {
                this.manualAnnouncementModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manualAnnouncementModeSpecified {
            get {
                return this.manualAnnouncementModeFieldSpecified;
            }
            set {
                this.manualAnnouncementModeFieldSpecified = value;
            }
        }
        
        public ExtendedFileResourceSelection manualAudioMessageSelection {
            get {
                return this.manualAudioMessageSelectionField;
            }
            set {
                this.manualAudioMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manualAudioMessageSelectionSpecified {
            get {
                return this.manualAudioMessageSelectionFieldSpecified;
            }
            set {
                this.manualAudioMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify manualAudioUrlList {
            get {
                return this.manualAudioUrlListField;
            }
            set {
                this.manualAudioUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify manualAudioFileList {
            get {
                return this.manualAudioFileListField;
            }
            set {
                this.manualAudioFileListField = value;
            }
        }
        
        public ExtendedFileResourceSelection manualVideoMessageSelection {
            get {
                return this.manualVideoMessageSelectionField;
            }
            set {
                this.manualVideoMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool manualVideoMessageSelectionSpecified {
            get {
                return this.manualVideoMessageSelectionFieldSpecified;
            }
            set {
                this.manualVideoMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify manualVideoUrlList {
            get {
                return this.manualVideoUrlListField;
            }
            set {
                this.manualVideoUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify manualVideoFileList {
            get {
                return this.manualVideoFileListField;
            }
            set {
                this.manualVideoFileListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointHolidayServiceGetRequest : OCIRequest {
        
        private string serviceUserIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointHolidayServiceModifyRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private CallCenterScheduledServiceAction actionField;
        
        private bool actionFieldSpecified;
        
        private string holidayScheduleField;
        
        private string transferPhoneNumberField;
        
        private bool playAnnouncementBeforeActionField;
        
        private bool playAnnouncementBeforeActionFieldSpecified;
        
        private ExtendedFileResourceSelection audioMessageSelectionField;
        
        private bool audioMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify audioUrlListField;
        
        private CallCenterAnnouncementFileListModify audioFileListField;
        
        private ExtendedFileResourceSelection videoMessageSelectionField;
        
        private bool videoMessageSelectionFieldSpecified;
        
        private CallCenterAnnouncementURLListModify videoUrlListField;
        
        private CallCenterAnnouncementFileListModify videoFileListField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public CallCenterScheduledServiceAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actionSpecified {
            get {
                return this.actionFieldSpecified;
            }
            set {
                this.actionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string transferPhoneNumber {
            get {
                return this.transferPhoneNumberField;
            }
            set {
                this.transferPhoneNumberField = value;
            }
        }
        
        public bool playAnnouncementBeforeAction {
            get {
                return this.playAnnouncementBeforeActionField;
            }
            set {
                this.playAnnouncementBeforeActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playAnnouncementBeforeActionSpecified {
            get {
                return this.playAnnouncementBeforeActionFieldSpecified;
            }
            set {
                this.playAnnouncementBeforeActionFieldSpecified = value;
            }
        }
        
        public ExtendedFileResourceSelection audioMessageSelection {
            get {
                return this.audioMessageSelectionField;
            }
            set {
                this.audioMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMessageSelectionSpecified {
            get {
                return this.audioMessageSelectionFieldSpecified;
            }
            set {
                this.audioMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify audioUrlList {
            get {
                return this.audioUrlListField;
            }
            set {
                this.audioUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify audioFileList {
            get {
                return this.audioFileListField;
            }
            set {
                this.audioFileListField = value;
            }
        }
        
        public ExtendedFileResourceSelection videoMessageSelection {
            get {
                return this.videoMessageSelectionField;
            }
            set {
                this.videoMessageSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMessageSelectionSpecified {
            get {
                return this.videoMessageSelectionFieldSpecified;
            }
            set {
                this.videoMessageSelectionFieldSpecified = value;
            }
        }
        
        public CallCenterAnnouncementURLListModify videoUrlList {
            get {
                return this.videoUrlListField;
            }
            set {
                this.videoUrlListField = value;
            }
        }
        
        public CallCenterAnnouncementFileListModify videoFileList {
            get {
                return this.videoFileListField;
            }
            set {
                this.videoFileListField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupScheduleGetListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private ScheduleType scheduleTypeField;
        
        private bool scheduleTypeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        public ScheduleType scheduleType {
            get {
                return this.scheduleTypeField;
            }
            set {
                this.scheduleTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scheduleTypeSpecified {
            get {
                return this.scheduleTypeFieldSpecified;
            }
            set {
                this.scheduleTypeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupTrunkGroupAddInstanceRequest17 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string nameField;
        
        private TrunkGroupPilotUser pilotUserField;
        
        private DepartmentKey departmentField;
        
        private AccessDevice accessDeviceField;
        
        private int maxActiveCallsField;
        
        private int maxIncomingCallsField;
        
        private bool maxIncomingCallsFieldSpecified;
        
        private int maxOutgoingCallsField;
        
        private bool maxOutgoingCallsFieldSpecified;
        
        private bool enableBurstingField;
        
        private int burstingMaxActiveCallsField;
        
        private bool burstingMaxActiveCallsFieldSpecified;
        
        private int burstingMaxIncomingCallsField;
        
        private bool burstingMaxIncomingCallsFieldSpecified;
        
        private int burstingMaxOutgoingCallsField;
        
        private bool burstingMaxOutgoingCallsFieldSpecified;
        
        private TrunkGroupCapacityExceededAction capacityExceededActionField;
        
        private bool capacityExceededActionFieldSpecified;
        
        private string capacityExceededForwardAddressField;
        
        private TrunkGroupKey capacityExceededRerouteTrunkGroupKeyField;
        
        private int capacityExceededTrapInitialCallsField;
        
        private int capacityExceededTrapOffsetCallsField;
        
        private TrunkGroupUnreachableDestinationAction unreachableDestinationActionField;
        
        private bool unreachableDestinationActionFieldSpecified;
        
        private string unreachableDestinationForwardAddressField;
        
        private TrunkGroupKey unreachableDestinationRerouteTrunkGroupKeyField;
        
        private int invitationTimeoutField;
        
        private bool requireAuthenticationField;
        
        private string sipAuthenticationUserNameField;
        
        private string sipAuthenticationPasswordField;
        
        private string[] hostedUserIdField;
        
        private string trunkGroupIdentityField;
        
        private string otgDtgIdentityField;
        
        private bool includeTrunkGroupIdentityField;
        
        private bool includeDtgIdentityField;
        
        private bool enableNetworkAddressIdentityField;
        
        private bool allowUnscreenedCallsField;
        
        private bool allowUnscreenedEmergencyCallsField;
        
        private TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityPolicyField;
        
        private TrunkGroupPilotUserChargeNumberUsagePolicy pilotUserChargeNumberPolicyField;
        
        private TrunkGroupCallForwardingAlwaysAction callForwardingAlwaysActionField;
        
        private bool callForwardingAlwaysActionFieldSpecified;
        
        private string callForwardingAlwaysForwardAddressField;
        
        private TrunkGroupKey callForwardingAlwaysRerouteTrunkGroupKeyField;
        
        private string peeringDomainField;
        
        private bool routeToPeeringDomainField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public TrunkGroupPilotUser pilotUser {
            get {
                return this.pilotUserField;
            }
            set {
                this.pilotUserField = value;
            }
        }
        
        public DepartmentKey department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        public AccessDevice accessDevice {
            get {
                return this.accessDeviceField;
            }
            set {
                this.accessDeviceField = value;
            }
        }
        
        public int maxActiveCalls {
            get {
                return this.maxActiveCallsField;
            }
            set {
                this.maxActiveCallsField = value;
            }
        }
        
        public int maxIncomingCalls {
            get {
                return this.maxIncomingCallsField;
            }
            set {
                this.maxIncomingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxIncomingCallsSpecified {
            get {
                return this.maxIncomingCallsFieldSpecified;
            }
            set {
                this.maxIncomingCallsFieldSpecified = value;
            }
        }
        
        public int maxOutgoingCalls {
            get {
                return this.maxOutgoingCallsField;
            }
            set {
                this.maxOutgoingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxOutgoingCallsSpecified {
            get {
                return this.maxOutgoingCallsFieldSpecified;
            }
            set {
                this.maxOutgoingCallsFieldSpecified = value;
            }
        }
        
        public bool enableBursting {
            get {
                return this.enableBurstingField;
            }
            set {
                this.enableBurstingField = value;
            }
        }
        
        public int burstingMaxActiveCalls {
            get {
                return this.burstingMaxActiveCallsField;
            }
            set {
                this.burstingMaxActiveCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstingMaxActiveCallsSpecified {
            get {
                return this.burstingMaxActiveCallsFieldSpecified;
            }
            set {
                this.burstingMaxActiveCallsFieldSpecified = value;
            }
        }
        
        public int burstingMaxIncomingCalls {
            get {
                return this.burstingMaxIncomingCallsField;
            }
            set {
                this.burstingMaxIncomingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstingMaxIncomingCallsSpecified {
            get {
                return this.burstingMaxIncomingCallsFieldSpecified;
            }
            set {
                this.burstingMaxIncomingCallsFieldSpecified = value;
            }
        }
        
        public int burstingMaxOutgoingCalls {
            get {
                return this.burstingMaxOutgoingCallsField;
            }
            set {
                this.burstingMaxOutgoingCallsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool burstingMaxOutgoingCallsSpecified {
            get {
                return this.burstingMaxOutgoingCallsFieldSpecified;
            }
            set {
                this.burstingMaxOutgoingCallsFieldSpecified = value;
            }
        }
        
        public TrunkGroupCapacityExceededAction capacityExceededAction {
            get {
                return this.capacityExceededActionField;
            }
            set {
                this.capacityExceededActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityExceededActionSpecified {
            get {
                return this.capacityExceededActionFieldSpecified;
            }
            set {
                this.capacityExceededActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string capacityExceededForwardAddress {
            get {
                return this.capacityExceededForwardAddressField;
            }
            set {
                this.capacityExceededForwardAddressField = value;
            }
        }
        
        public TrunkGroupKey capacityExceededRerouteTrunkGroupKey {
            get {
                return this.capacityExceededRerouteTrunkGroupKeyField;
            }
            set {
                this.capacityExceededRerouteTrunkGroupKeyField = value;
            }
        }
        
        public int capacityExceededTrapInitialCalls {
            get {
                return this.capacityExceededTrapInitialCallsField;
            }
            set {
                this.capacityExceededTrapInitialCallsField = value;
            }
        }
        
        public int capacityExceededTrapOffsetCalls {
            get {
                return this.capacityExceededTrapOffsetCallsField;
            }
            set {
                this.capacityExceededTrapOffsetCallsField = value;
            }
        }
        
        public TrunkGroupUnreachableDestinationAction unreachableDestinationAction {
            get {
                return this.unreachableDestinationActionField;
            }
            set {
                this.unreachableDestinationActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unreachableDestinationActionSpecified {
            get {
                return this.unreachableDestinationActionFieldSpecified;
            }
            set {
                this.unreachableDestinationActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string unreachableDestinationForwardAddress {
            get {
                return this.unreachableDestinationForwardAddressField;
            }
            set {
                this.unreachableDestinationForwardAddressField = value;
            }
        }
        
        public TrunkGroupKey unreachableDestinationRerouteTrunkGroupKey {
            get {
                return this.unreachableDestinationRerouteTrunkGroupKeyField;
            }
            set {
                this.unreachableDestinationRerouteTrunkGroupKeyField = value;
            }
        }
        
        public int invitationTimeout {
            get {
                return this.invitationTimeoutField;
            }
            set {
                this.invitationTimeoutField = value;
            }
        }
        
        public bool requireAuthentication {
            get {
                return this.requireAuthenticationField;
            }
            set {
                this.requireAuthenticationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sipAuthenticationUserName {
            get {
                return this.sipAuthenticationUserNameField;
            }
            set {
                this.sipAuthenticationUserNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string sipAuthenticationPassword {
            get {
                return this.sipAuthenticationPasswordField;
            }
            set {
                this.sipAuthenticationPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostedUserId", DataType="token")]
        public string[] hostedUserId {
            get {
                return this.hostedUserIdField;
            }
            set {
                this.hostedUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string trunkGroupIdentity {
            get {
                return this.trunkGroupIdentityField;
            }
            set {
                this.trunkGroupIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string otgDtgIdentity {
            get {
                return this.otgDtgIdentityField;
            }
            set {
                this.otgDtgIdentityField = value;
            }
        }
        
        public bool includeTrunkGroupIdentity {
            get {
                return this.includeTrunkGroupIdentityField;
            }
            set {
                this.includeTrunkGroupIdentityField = value;
            }
        }
        
        public bool includeDtgIdentity {
            get {
                return this.includeDtgIdentityField;
            }
            set {
                this.includeDtgIdentityField = value;
            }
        }
        
        public bool enableNetworkAddressIdentity {
            get {
                return this.enableNetworkAddressIdentityField;
            }
            set {
                this.enableNetworkAddressIdentityField = value;
            }
        }
        
        public bool allowUnscreenedCalls {
            get {
                return this.allowUnscreenedCallsField;
            }
            set {
                this.allowUnscreenedCallsField = value;
            }
        }
        
        public bool allowUnscreenedEmergencyCalls {
            get {
                return this.allowUnscreenedEmergencyCallsField;
            }
            set {
                this.allowUnscreenedEmergencyCallsField = value;
            }
        }
        
        public TrunkGroupPilotUserCallingLineIdentityUsagePolicy pilotUserCallingLineIdentityPolicy {
            get {
                return this.pilotUserCallingLineIdentityPolicyField;
            }
            set {
                this.pilotUserCallingLineIdentityPolicyField = value;
            }
        }
        
        public TrunkGroupPilotUserChargeNumberUsagePolicy pilotUserChargeNumberPolicy {
            get {
                return this.pilotUserChargeNumberPolicyField;
            }
            set {
                this.pilotUserChargeNumberPolicyField = value;
            }
        }
        
        public TrunkGroupCallForwardingAlwaysAction callForwardingAlwaysAction {
            get {
                return this.callForwardingAlwaysActionField;
            }
            set {
                this.callForwardingAlwaysActionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callForwardingAlwaysActionSpecified {
            get {
                return this.callForwardingAlwaysActionFieldSpecified;
            }
            set {
                this.callForwardingAlwaysActionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callForwardingAlwaysForwardAddress {
            get {
                return this.callForwardingAlwaysForwardAddressField;
            }
            set {
                this.callForwardingAlwaysForwardAddressField = value;
            }
        }
        
        public TrunkGroupKey callForwardingAlwaysRerouteTrunkGroupKey {
            get {
                return this.callForwardingAlwaysRerouteTrunkGroupKeyField;
            }
            set {
                this.callForwardingAlwaysRerouteTrunkGroupKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string peeringDomain {
            get {
                return this.peeringDomainField;
            }
            set {
                this.peeringDomainField = value;
            }
        }
        
        public bool routeToPeeringDomain {
            get {
                return this.routeToPeeringDomainField;
            }
            set {
                this.routeToPeeringDomainField = value;
            }
        }
    }
}
