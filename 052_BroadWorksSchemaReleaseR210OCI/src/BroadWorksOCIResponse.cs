namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallProcessingGetPolicyResponse18sp1 : OCIDataResponse {
        
        private bool useGroupCLIDSettingField;
        
        private bool useGroupMediaSettingField;
        
        private bool useGroupCallLimitsSettingField;
        
        private bool useGroupTranslationRoutingSettingField;
        
        private bool useGroupDCLIDSettingField;
        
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
        
        private bool allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
        
        private bool allowEnterpriseGroupCallTypingForPublicDialingPlanField;
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryField;
        
        private bool overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified;
        
        private bool useEnterpriseCLIDForPrivateCallCategoryField;
        
        private bool useEnterpriseCLIDForPrivateCallCategoryFieldSpecified;
        
        private bool enableEnterpriseExtensionDialingField;
        
        private bool useMaxConcurrentRedirectedCallsField;
        
        private int maxConcurrentRedirectedCallsField;
        
        private bool useMaxFindMeFollowMeDepthField;
        
        private int maxFindMeFollowMeDepthField;
        
        private int maxRedirectionDepthField;
        
        private bool useMaxConcurrentFindMeFollowMeInvocationsField;
        
        private int maxConcurrentFindMeFollowMeInvocationsField;
        
        private GroupCLIDPolicy clidPolicyField;
        
        private GroupCLIDPolicy emergencyClidPolicyField;
        
        private bool allowAlternateNumbersForRedirectingIdentityField;
        
        private bool useGroupNameField;
        
        private bool blockCallingNameForExternalCallsField;
        
        private bool enableDialableCallerIDField;
        
        private bool allowConfigurableCLIDForRedirectingIdentityField;
        
        private bool allowDepartmentCLIDNameOverrideField;
        
        private EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicyField;
        
        private EnterpriseInternalCallsCLIDPolicy groupCallsCLIDPolicyField;

        /// <remarks/>
        public bool useGroupCLIDSetting {
            get {
                return this.useGroupCLIDSettingField;
            }
            set {
                this.useGroupCLIDSettingField = value;
            }
        }
        
        /// <remarks/>
        public bool useGroupMediaSetting {
            get {
                return this.useGroupMediaSettingField;
            }
            set {
                this.useGroupMediaSettingField = value;
            }
        }
        
        /// <remarks/>
        public bool useGroupCallLimitsSetting {
            get {
                return this.useGroupCallLimitsSettingField;
            }
            set {
                this.useGroupCallLimitsSettingField = value;
            }
        }
        
        /// <remarks/>
        public bool useGroupTranslationRoutingSetting {
            get {
                return this.useGroupTranslationRoutingSettingField;
            }
            set {
                this.useGroupTranslationRoutingSettingField = value;
            }
        }
        
        /// <remarks/>
        public bool useGroupDCLIDSetting {
            get {
                return this.useGroupDCLIDSettingField;
            }
            set {
                this.useGroupDCLIDSettingField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxSimultaneousCalls {
            get {
                return this.useMaxSimultaneousCallsField;
            }
            set {
                this.useMaxSimultaneousCallsField = value;
            }
        }
        
        /// <remarks/>
        public int maxSimultaneousCalls {
            get {
                return this.maxSimultaneousCallsField;
            }
            set {
                this.maxSimultaneousCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxSimultaneousVideoCalls {
            get {
                return this.useMaxSimultaneousVideoCallsField;
            }
            set {
                this.useMaxSimultaneousVideoCallsField = value;
            }
        }
        
        /// <remarks/>
        public int maxSimultaneousVideoCalls {
            get {
                return this.maxSimultaneousVideoCallsField;
            }
            set {
                this.maxSimultaneousVideoCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxCallTimeForAnsweredCalls {
            get {
                return this.useMaxCallTimeForAnsweredCallsField;
            }
            set {
                this.useMaxCallTimeForAnsweredCallsField = value;
            }
        }
        
        /// <remarks/>
        public int maxCallTimeForAnsweredCallsMinutes {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxCallTimeForUnansweredCalls {
            get {
                return this.useMaxCallTimeForUnansweredCallsField;
            }
            set {
                this.useMaxCallTimeForUnansweredCallsField = value;
            }
        }
        
        /// <remarks/>
        public int maxCallTimeForUnansweredCallsMinutes {
            get {
                return this.maxCallTimeForUnansweredCallsMinutesField;
            }
            set {
                this.maxCallTimeForUnansweredCallsMinutesField = value;
            }
        }
        
        /// <remarks/>
        public MediaPolicySelection mediaPolicySelection {
            get {
                return this.mediaPolicySelectionField;
            }
            set {
                this.mediaPolicySelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string supportedMediaSetName {
            get {
                return this.supportedMediaSetNameField;
            }
            set {
                this.supportedMediaSetNameField = value;
            }
        }
        
        /// <remarks/>
        public NetworkUsageSelection networkUsageSelection {
            get {
                return this.networkUsageSelectionField;
            }
            set {
                this.networkUsageSelectionField = value;
            }
        }
        
        /// <remarks/>
        public bool enforceGroupCallingLineIdentityRestriction {
            get {
                return this.enforceGroupCallingLineIdentityRestrictionField;
            }
            set {
                this.enforceGroupCallingLineIdentityRestrictionField = value;
            }
        }
        
        /// <remarks/>
        public bool allowEnterpriseGroupCallTypingForPrivateDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPrivateDialingPlanField = value;
            }
        }
        
        /// <remarks/>
        public bool allowEnterpriseGroupCallTypingForPublicDialingPlan {
            get {
                return this.allowEnterpriseGroupCallTypingForPublicDialingPlanField;
            }
            set {
                this.allowEnterpriseGroupCallTypingForPublicDialingPlanField = value;
            }
        }
        
        /// <remarks/>
        public bool overrideCLIDRestrictionForPrivateCallCategory {
            get {
                return this.overrideCLIDRestrictionForPrivateCallCategoryField;
            }
            set {
                this.overrideCLIDRestrictionForPrivateCallCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overrideCLIDRestrictionForPrivateCallCategorySpecified {
            get {
                return this.overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified;
            }
            set {
                this.overrideCLIDRestrictionForPrivateCallCategoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useEnterpriseCLIDForPrivateCallCategory {
            get {
                return this.useEnterpriseCLIDForPrivateCallCategoryField;
            }
            set {
                this.useEnterpriseCLIDForPrivateCallCategoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useEnterpriseCLIDForPrivateCallCategorySpecified {
            get {
                return this.useEnterpriseCLIDForPrivateCallCategoryFieldSpecified;
            }
            set {
                this.useEnterpriseCLIDForPrivateCallCategoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableEnterpriseExtensionDialing {
            get {
                return this.enableEnterpriseExtensionDialingField;
            }
            set {
                this.enableEnterpriseExtensionDialingField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxConcurrentRedirectedCalls {
            get {
                return this.useMaxConcurrentRedirectedCallsField;
            }
            set {
                this.useMaxConcurrentRedirectedCallsField = value;
            }
        }
        
        /// <remarks/>
        public int maxConcurrentRedirectedCalls {
            get {
                return this.maxConcurrentRedirectedCallsField;
            }
            set {
                this.maxConcurrentRedirectedCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxFindMeFollowMeDepth {
            get {
                return this.useMaxFindMeFollowMeDepthField;
            }
            set {
                this.useMaxFindMeFollowMeDepthField = value;
            }
        }
        
        /// <remarks/>
        public int maxFindMeFollowMeDepth {
            get {
                return this.maxFindMeFollowMeDepthField;
            }
            set {
                this.maxFindMeFollowMeDepthField = value;
            }
        }
        
        /// <remarks/>
        public int maxRedirectionDepth {
            get {
                return this.maxRedirectionDepthField;
            }
            set {
                this.maxRedirectionDepthField = value;
            }
        }
        
        /// <remarks/>
        public bool useMaxConcurrentFindMeFollowMeInvocations {
            get {
                return this.useMaxConcurrentFindMeFollowMeInvocationsField;
            }
            set {
                this.useMaxConcurrentFindMeFollowMeInvocationsField = value;
            }
        }
        
        /// <remarks/>
        public int maxConcurrentFindMeFollowMeInvocations {
            get {
                return this.maxConcurrentFindMeFollowMeInvocationsField;
            }
            set {
                this.maxConcurrentFindMeFollowMeInvocationsField = value;
            }
        }
        
        /// <remarks/>
        public GroupCLIDPolicy clidPolicy {
            get {
                return this.clidPolicyField;
            }
            set {
                this.clidPolicyField = value;
            }
        }
        
        /// <remarks/>
        public GroupCLIDPolicy emergencyClidPolicy {
            get {
                return this.emergencyClidPolicyField;
            }
            set {
                this.emergencyClidPolicyField = value;
            }
        }
        
        /// <remarks/>
        public bool allowAlternateNumbersForRedirectingIdentity {
            get {
                return this.allowAlternateNumbersForRedirectingIdentityField;
            }
            set {
                this.allowAlternateNumbersForRedirectingIdentityField = value;
            }
        }
        
        /// <remarks/>
        public bool useGroupName {
            get {
                return this.useGroupNameField;
            }
            set {
                this.useGroupNameField = value;
            }
        }
        
        /// <remarks/>
        public bool blockCallingNameForExternalCalls {
            get {
                return this.blockCallingNameForExternalCallsField;
            }
            set {
                this.blockCallingNameForExternalCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool enableDialableCallerID {
            get {
                return this.enableDialableCallerIDField;
            }
            set {
                this.enableDialableCallerIDField = value;
            }
        }
        
        /// <remarks/>
        public bool allowConfigurableCLIDForRedirectingIdentity {
            get {
                return this.allowConfigurableCLIDForRedirectingIdentityField;
            }
            set {
                this.allowConfigurableCLIDForRedirectingIdentityField = value;
            }
        }
        
        /// <remarks/>
        public bool allowDepartmentCLIDNameOverride {
            get {
                return this.allowDepartmentCLIDNameOverrideField;
            }
            set {
                this.allowDepartmentCLIDNameOverrideField = value;
            }
        }
        
        /// <remarks/>
        public EnterpriseInternalCallsCLIDPolicy enterpriseCallsCLIDPolicy {
            get {
                return this.enterpriseCallsCLIDPolicyField;
            }
            set {
                this.enterpriseCallsCLIDPolicyField = value;
            }
        }
        
        /// <remarks/>
        public EnterpriseInternalCallsCLIDPolicy groupCallsCLIDPolicy {
            get {
                return this.groupCallsCLIDPolicyField;
            }
            set {
                this.groupCallsCLIDPolicyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAutoAttendantGetInstanceResponse19sp1 : OCIDataResponse {
        
        private ServiceInstanceReadProfile19sp1 serviceInstanceProfileField;
        
        private AutoAttendantType typeField;
        
        private bool enableVideoField;
        
        private TimeSchedule businessHoursField;
        
        private HolidaySchedule holidayScheduleField;
        
        private AutoAttendantDialingScope extensionDialingScopeField;
        
        private AutoAttendantDialingScope nameDialingScopeField;
        
        private AutoAttendantNameDialingEntry nameDialingEntriesField;
        
        private AutoAttendantReadMenu19 businessHoursMenuField;
        
        private AutoAttendantReadMenu19 afterHoursMenuField;
        
        private AutoAttendantReadMenu19 holidayMenuField;
        
        private string networkClassOfServiceField;

        /// <remarks/>
        public ServiceInstanceReadProfile19sp1 serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        /// <remarks/>
        public AutoAttendantType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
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
        public TimeSchedule businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }
        
        /// <remarks/>
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        /// <remarks/>
        public AutoAttendantDialingScope extensionDialingScope {
            get {
                return this.extensionDialingScopeField;
            }
            set {
                this.extensionDialingScopeField = value;
            }
        }
        
        /// <remarks/>
        public AutoAttendantDialingScope nameDialingScope {
            get {
                return this.nameDialingScopeField;
            }
            set {
                this.nameDialingScopeField = value;
            }
        }
        
        /// <remarks/>
        public AutoAttendantNameDialingEntry nameDialingEntries {
            get {
                return this.nameDialingEntriesField;
            }
            set {
                this.nameDialingEntriesField = value;
            }
        }
        
        /// <remarks/>
        public AutoAttendantReadMenu19 businessHoursMenu {
            get {
                return this.businessHoursMenuField;
            }
            set {
                this.businessHoursMenuField = value;
            }
        }
        
        /// <remarks/>
        public AutoAttendantReadMenu19 afterHoursMenu {
            get {
                return this.afterHoursMenuField;
            }
            set {
                this.afterHoursMenuField = value;
            }
        }
        
        /// <remarks/>
        public AutoAttendantReadMenu19 holidayMenu {
            get {
                return this.holidayMenuField;
            }
            set {
                this.holidayMenuField = value;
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAdminGetPolicyResponse19sp1 : OCIDataResponse {
        
        private GroupAdminProfileAccess profileAccessField;
        
        private GroupAdminUserAccess userAccessField;
        
        private GroupAdminAdminAccess adminAccessField;
        
        private GroupAdminDepartmentAccess departmentAccessField;
        
        private GroupAdminAccessDeviceAccess accessDeviceAccessField;
        
        private GroupAdminEnhancedServiceInstanceAccess enhancedServiceInstanceAccessField;
        
        private GroupAdminFeatureAccessCodeAccess featureAccessCodeAccessField;
        
        private GroupAdminPhoneNumberExtensionAccess phoneNumberExtensionAccessField;
        
        private GroupAdminCallingLineIdNumberAccess callingLineIdNumberAccessField;
        
        private GroupAdminServiceAccess serviceAccessField;
        
        private GroupAdminTrunkGroupAccess trunkGroupAccessField;
        
        private GroupAdminSessionAdmissionControlAccess sessionAdmissionControlAccessField;
        
        private GroupAdminOfficeZoneAccess officeZoneAccessField;
        
        private GroupAdminNumberActivationAccess numberActivationAccessField;
        
        private GroupAdminDialableCallerIDAccess dialableCallerIDAccessField;
        
        private GroupAdminCommunicationBarringUserProfileAccess communicationBarringUserProfileAccessField;
        
        private bool communicationBarringUserProfileAccessFieldSpecified;

        /// <remarks/>
        public GroupAdminProfileAccess profileAccess {
            get {
                return this.profileAccessField;
            }
            set {
                this.profileAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminUserAccess userAccess {
            get {
                return this.userAccessField;
            }
            set {
                this.userAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminAdminAccess adminAccess {
            get {
                return this.adminAccessField;
            }
            set {
                this.adminAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminDepartmentAccess departmentAccess {
            get {
                return this.departmentAccessField;
            }
            set {
                this.departmentAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminAccessDeviceAccess accessDeviceAccess {
            get {
                return this.accessDeviceAccessField;
            }
            set {
                this.accessDeviceAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminEnhancedServiceInstanceAccess enhancedServiceInstanceAccess {
            get {
                return this.enhancedServiceInstanceAccessField;
            }
            set {
                this.enhancedServiceInstanceAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminFeatureAccessCodeAccess featureAccessCodeAccess {
            get {
                return this.featureAccessCodeAccessField;
            }
            set {
                this.featureAccessCodeAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminPhoneNumberExtensionAccess phoneNumberExtensionAccess {
            get {
                return this.phoneNumberExtensionAccessField;
            }
            set {
                this.phoneNumberExtensionAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminCallingLineIdNumberAccess callingLineIdNumberAccess {
            get {
                return this.callingLineIdNumberAccessField;
            }
            set {
                this.callingLineIdNumberAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminServiceAccess serviceAccess {
            get {
                return this.serviceAccessField;
            }
            set {
                this.serviceAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminTrunkGroupAccess trunkGroupAccess {
            get {
                return this.trunkGroupAccessField;
            }
            set {
                this.trunkGroupAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminSessionAdmissionControlAccess sessionAdmissionControlAccess {
            get {
                return this.sessionAdmissionControlAccessField;
            }
            set {
                this.sessionAdmissionControlAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminOfficeZoneAccess officeZoneAccess {
            get {
                return this.officeZoneAccessField;
            }
            set {
                this.officeZoneAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminNumberActivationAccess numberActivationAccess {
            get {
                return this.numberActivationAccessField;
            }
            set {
                this.numberActivationAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminDialableCallerIDAccess dialableCallerIDAccess {
            get {
                return this.dialableCallerIDAccessField;
            }
            set {
                this.dialableCallerIDAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminCommunicationBarringUserProfileAccess communicationBarringUserProfileAccess {
            get {
                return this.communicationBarringUserProfileAccessField;
            }
            set {
                this.communicationBarringUserProfileAccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool communicationBarringUserProfileAccessSpecified {
            get {
                return this.communicationBarringUserProfileAccessFieldSpecified;
            }
            set {
                this.communicationBarringUserProfileAccessFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseEnhancedCallLogsGetListResponse17sp4 : OCIDataResponse {
        
        private int totalNumberOfRowsField;
        
        private ExtendedMixedCallLogsEntry17sp4[] extendedCallLogField;

        /// <remarks/>
        public int totalNumberOfRows {
            get {
                return this.totalNumberOfRowsField;
            }
            set {
                this.totalNumberOfRowsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("extendedCallLog")]
        public ExtendedMixedCallLogsEntry17sp4[] extendedCallLog {
            get {
                return this.extendedCallLogField;
            }
            set {
                this.extendedCallLogField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseBroadWorksMobilityMobileSubscriberDirectoryNumberGetAvailableListResponse : OCIDataResponse {
        
        private string[] availableMobileSubscriberDirectoryNumberField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("availableMobileSubscriberDirectoryNumber", DataType="token")]
        public string[] availableMobileSubscriberDirectoryNumber {
            get {
                return this.availableMobileSubscriberDirectoryNumberField;
            }
            set {
                this.availableMobileSubscriberDirectoryNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserVideoAddOnGetResponse14 : OCIDataResponse {
        
        private bool isActiveField;
        
        private int maxOriginatingCallDelaySecondsField;
        
        private AccessDeviceEndpointRead14 accessDeviceEndpointField;

        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public int maxOriginatingCallDelaySeconds {
            get {
                return this.maxOriginatingCallDelaySecondsField;
            }
            set {
                this.maxOriginatingCallDelaySecondsField = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceEndpointRead14 accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserMeetMeConferencingGetConferenceResponse : OCIDataResponse {
        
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

        private string moderatorPinField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public int estimatedParticipants {
            get {
                return this.estimatedParticipantsField;
            }
            set {
                this.estimatedParticipantsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool estimatedParticipantsSpecified {
            get {
                return this.estimatedParticipantsFieldSpecified;
            }
            set {
                this.estimatedParticipantsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string accountCode {
            get {
                return this.accountCodeField;
            }
            set {
                this.accountCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool muteAllAttendeesOnEntry {
            get {
                return this.muteAllAttendeesOnEntryField;
            }
            set {
                this.muteAllAttendeesOnEntryField = value;
            }
        }
        
        /// <remarks/>
        public bool endConferenceOnModeratorExit {
            get {
                return this.endConferenceOnModeratorExitField;
            }
            set {
                this.endConferenceOnModeratorExitField = value;
            }
        }
        
        /// <remarks/>
        public bool moderatorRequired {
            get {
                return this.moderatorRequiredField;
            }
            set {
                this.moderatorRequiredField = value;
            }
        }
        
        /// <remarks/>
        public MeetMeConferencingConferenceAttendeeNotification attendeeNotification {
            get {
                return this.attendeeNotificationField;
            }
            set {
                this.attendeeNotificationField = value;
            }
        }
        
        /// <remarks/>
        public MeetMeConferencingConferenceSchedule conferenceSchedule {
            get {
                return this.conferenceScheduleField;
            }
            set {
                this.conferenceScheduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string moderatorPin {
            get {
                return this.moderatorPinField;
            }
            set {
                this.moderatorPinField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserMeetMeConferencingAddConferenceResponse : OCIDataResponse {
        
        private string conferenceIdField;

        private string moderatorPinField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string conferenceId {
            get {
                return this.conferenceIdField;
            }
            set {
                this.conferenceIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string moderatorPin {
            get {
                return this.moderatorPinField;
            }
            set {
                this.moderatorPinField = value;
            }
        }
    }
}
