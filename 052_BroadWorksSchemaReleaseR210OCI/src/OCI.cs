namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterComfortMessageBypassGetResponse : OCIDataResponse {
        private bool isActiveField;
        private int callWaitingAgeThresholdSecondsField;
        private bool playAnnouncementAfterRingingField;
        private int ringTimeBeforePlayingAnnouncementSecondsField;
        private ExtendedFileResourceSelection audioMessageSelectionField;
        private string audioFileUrlField;
        private string audioFileDescriptionField;
        private MediaFileType audioMediaTypeField;
        private bool audioMediaTypeFieldSpecified;
        private ExtendedFileResourceSelection videoMessageSelectionField;
        private string videoFileUrlField;
        private string videoFileDescriptionField;
        private MediaFileType videoMediaTypeField;
        private bool videoMediaTypeFieldSpecified;

        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }

        public int callWaitingAgeThresholdSeconds {
            get {
                return this.callWaitingAgeThresholdSecondsField;
            }
            set {
                this.callWaitingAgeThresholdSecondsField = value;
            }
        }

        public bool playAnnouncementAfterRinging {
            get {
                return this.playAnnouncementAfterRingingField;
            }
            set {
                this.playAnnouncementAfterRingingField = value;
            }
        }

        public int ringTimeBeforePlayingAnnouncementSeconds {
            get {
                return this.ringTimeBeforePlayingAnnouncementSecondsField;
            }
            set {
                this.ringTimeBeforePlayingAnnouncementSecondsField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string audioFileUrl {
            get {
                return this.audioFileUrlField;
            }
            set {
                this.audioFileUrlField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string audioFileDescription {
            get {
                return this.audioFileDescriptionField;
            }
            set {
                this.audioFileDescriptionField = value;
            }
        }

        public MediaFileType audioMediaType {
            get {
                return this.audioMediaTypeField;
            }
            set {
                this.audioMediaTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioMediaTypeSpecified {
            get {
                return this.audioMediaTypeFieldSpecified;
            }
            set {
                this.audioMediaTypeFieldSpecified = value;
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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string videoFileUrl {
            get {
                return this.videoFileUrlField;
            }
            set {
                this.videoFileUrlField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string videoFileDescription {
            get {
                return this.videoFileDescriptionField;
            }
            set {
                this.videoFileDescriptionField = value;
            }
        }

        public MediaFileType videoMediaType {
            get {
                return this.videoMediaTypeField;
            }
            set {
                this.videoMediaTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool videoMediaTypeSpecified {
            get {
                return this.videoMediaTypeFieldSpecified;
            }
            set {
                this.videoMediaTypeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterBouncedCallGetResponse : OCIDataResponse {
        private bool isActiveField;
        private int numberOfRingsBeforeBouncingCallField;
        private bool enableTransferField;
        private bool enableTransferFieldSpecified;
        private string transferPhoneNumberField;
        private bool bounceCallWhenAgentUnavailableField;

        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }

        public int numberOfRingsBeforeBouncingCall {
            get {
                return this.numberOfRingsBeforeBouncingCallField;
            }
            set {
                this.numberOfRingsBeforeBouncingCallField = value;
            }
        }

        public bool enableTransfer {
            get {
                return this.enableTransferField;
            }
            set {
                this.enableTransferField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableTransferSpecified {
            get {
                return this.enableTransferFieldSpecified;
            }
            set {
                this.enableTransferFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string transferPhoneNumber {
            get {
                return this.transferPhoneNumberField;
            }
            set {
                this.transferPhoneNumberField = value;
            }
        }

        public bool bounceCallWhenAgentUnavailable {
            get {
                return this.bounceCallWhenAgentUnavailableField;
            }
            set {
                this.bounceCallWhenAgentUnavailableField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupBroadWorksAnywhereGetInstanceResponse : OCIDataResponse {
        private ServiceInstanceReadProfile serviceInstanceProfileField;
        private BroadWorksAnywhereScope broadWorksAnywhereScopeField;
        private BroadWorksAnywhereCLIDPrompt promptForCLIDField;
        private bool silentPromptModeField;
        private bool promptForPasscodeField;

        public ServiceInstanceReadProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }

        public BroadWorksAnywhereScope broadWorksAnywhereScope {
            get {
                return this.broadWorksAnywhereScopeField;
            }
            set {
                this.broadWorksAnywhereScopeField = value;
            }
        }

        public BroadWorksAnywhereCLIDPrompt promptForCLID {
            get {
                return this.promptForCLIDField;
            }
            set {
                this.promptForCLIDField = value;
            }
        }

        public bool silentPromptMode {
            get {
                return this.silentPromptModeField;
            }
            set {
                this.silentPromptModeField = value;
            }
        }

        public bool promptForPasscode {
            get {
                return this.promptForPasscodeField;
            }
            set {
                this.promptForPasscodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAutoAttendantGetInstanceResponse16 : OCIDataResponse {
        private ServiceInstanceReadProfile serviceInstanceProfileField;
        private bool enableVideoField;
        private string businessHoursField;
        private string holidayScheduleNameField;
        private AutoAttendantDialingScope extensionDialingScopeField;
        private AutoAttendantDialingScope nameDialingScopeField;
        private AutoAttendantNameDialingEntry nameDialingEntriesField;
        private AutoAttendantReadMenu16 businessHoursMenuField;
        private AutoAttendantReadMenu16 afterHoursMenuField;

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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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

        public AutoAttendantReadMenu16 businessHoursMenu {
            get {
                return this.businessHoursMenuField;
            }
            set {
                this.businessHoursMenuField = value;
            }
        }

        public AutoAttendantReadMenu16 afterHoursMenu {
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
    public class GroupAdminGetPolicyResponse16sp2 : OCIDataResponse {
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
        private GroupAdminDialableCallerIDAccess dialableCallerIDAccessField;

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

        public GroupAdminCallingLineIdNumberAccess callingLineIdNumberAccess {
            get {
                return this.callingLineIdNumberAccessField;
            }
            set {
                this.callingLineIdNumberAccessField = value;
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

        public GroupAdminTrunkGroupAccess trunkGroupAccess {
            get {
                return this.trunkGroupAccessField;
            }
            set {
                this.trunkGroupAccessField = value;
            }
        }

        public GroupAdminSessionAdmissionControlAccess sessionAdmissionControlAccess {
            get {
                return this.sessionAdmissionControlAccessField;
            }
            set {
                this.sessionAdmissionControlAccessField = value;
            }
        }

        public GroupAdminDialableCallerIDAccess dialableCallerIDAccess {
            get {
                return this.dialableCallerIDAccessField;
            }
            set {
                this.dialableCallerIDAccessField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAdminGetPolicyResponse16sp1 : OCIDataResponse {
        private GroupAdminProfileAccess profileAccessField;
        private GroupAdminUserAccess userAccessField;
        private GroupAdminAdminAccess adminAccessField;
        private GroupAdminDepartmentAccess departmentAccessField;
        private GroupAdminAccessDeviceAccess accessDeviceAccessField;
        private GroupAdminEnhancedServiceInstanceAccess enhancedServiceInstanceAccessField;
        private GroupAdminFeatureAccessCodeAccess featureAccessCodeAccessField;
        private GroupAdminPhoneNumberExtensionAccess phoneNumberExtensionAccessField;
        private GroupAdminServiceAccess serviceAccessField;
        private GroupAdminTrunkGroupAccess trunkGroupAccessField;
        private GroupAdminSessionAdmissionControlAccess sessionAdmissionControlAccessField;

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

        public GroupAdminTrunkGroupAccess trunkGroupAccess {
            get {
                return this.trunkGroupAccessField;
            }
            set {
                this.trunkGroupAccessField = value;
            }
        }

        public GroupAdminSessionAdmissionControlAccess sessionAdmissionControlAccess {
            get {
                return this.sessionAdmissionControlAccessField;
            }
            set {
                this.sessionAdmissionControlAccessField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAdminGetPolicyResponse14sp1 : OCIDataResponse {
        private GroupAdminProfileAccess profileAccessField;
        private GroupAdminUserAccess userAccessField;
        private GroupAdminAdminAccess adminAccessField;
        private GroupAdminDepartmentAccess departmentAccessField;
        private GroupAdminAccessDeviceAccess accessDeviceAccessField;
        private GroupAdminEnhancedServiceInstanceAccess enhancedServiceInstanceAccessField;
        private GroupAdminFeatureAccessCodeAccess featureAccessCodeAccessField;
        private GroupAdminPhoneNumberExtensionAccess phoneNumberExtensionAccessField;
        private GroupAdminServiceAccess serviceAccessField;
        private GroupAdminTrunkGroupAccess trunkGroupAccessField;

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

        public GroupAdminTrunkGroupAccess trunkGroupAccess {
            get {
                return this.trunkGroupAccessField;
            }
            set {
                this.trunkGroupAccessField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAccessDeviceFileGetResponse14sp8 : OCIDataResponse {
        private AccessDeviceEnhancedConfigurationMode fileSourceField;
        private string configurationFileNameField;

        public AccessDeviceEnhancedConfigurationMode fileSource {
            get {
                return this.fileSourceField;
            }
            set {
                this.fileSourceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string configurationFileName {
            get {
                return this.configurationFileNameField;
            }
            set {
                this.configurationFileNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterprisePhoneDirectoryGetListResponse : OCIDataResponse {
        private OCITable directoryTableField;

        public OCITable directoryTable {
            get {
                return this.directoryTableField;
            }
            set {
                this.directoryTableField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeviceManagementFileAuthLocationGetResponse : OCIDataResponse {
        private string fileRepositoryUserNameField;
        private string fileRepositoryPasswordField;
        private string netAddressField;
        private string remoteFileFormatField;
        private int portNumberField;
        private bool portNumberFieldSpecified;
        private string rootDirectoryField;
        private string cpeFileDirectoryField;
        private bool secureField;
        private bool secureFieldSpecified;
        private bool macInNonRequestURIField;
        private bool macInNonRequestURIFieldSpecified;
        private string macFormatInNonRequestURIField;
        private bool useHttpDigestAuthenticationField;
        private bool useHttpDigestAuthenticationFieldSpecified;
        private bool macBasedFileAuthenticationField;
        private bool macBasedFileAuthenticationFieldSpecified;
        private bool userNamePasswordFileAuthenticationField;
        private bool userNamePasswordFileAuthenticationFieldSpecified;
        private bool completionNotificationField;
        private bool completionNotificationFieldSpecified;
        private DeviceManagementFileCategory fileCategoryField;
        private bool fileCategoryFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string fileRepositoryUserName {
            get {
                return this.fileRepositoryUserNameField;
            }
            set {
                this.fileRepositoryUserNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string fileRepositoryPassword {
            get {
                return this.fileRepositoryPasswordField;
            }
            set {
                this.fileRepositoryPasswordField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string remoteFileFormat {
            get {
                return this.remoteFileFormatField;
            }
            set {
                this.remoteFileFormatField = value;
            }
        }

        public int portNumber {
            get {
                return this.portNumberField;
            }
            set {
                this.portNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portNumberSpecified {
            get {
                return this.portNumberFieldSpecified;
            }
            set {
                this.portNumberFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string rootDirectory {
            get {
                return this.rootDirectoryField;
            }
            set {
                this.rootDirectoryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string cpeFileDirectory {
            get {
                return this.cpeFileDirectoryField;
            }
            set {
                this.cpeFileDirectoryField = value;
            }
        }

        public bool secure {
            get {
                return this.secureField;
            }
            set {
                this.secureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secureSpecified {
            get {
                return this.secureFieldSpecified;
            }
            set {
                this.secureFieldSpecified = value;
            }
        }

        public bool macInNonRequestURI {
            get {
                return this.macInNonRequestURIField;
            }
            set {
                this.macInNonRequestURIField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macInNonRequestURISpecified {
            get {
                return this.macInNonRequestURIFieldSpecified;
            }
            set {
                this.macInNonRequestURIFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string macFormatInNonRequestURI {
            get {
                return this.macFormatInNonRequestURIField;
            }
            set {
                this.macFormatInNonRequestURIField = value;
            }
        }

        public bool useHttpDigestAuthentication {
            get {
                return this.useHttpDigestAuthenticationField;
            }
            set {
                this.useHttpDigestAuthenticationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useHttpDigestAuthenticationSpecified {
            get {
                return this.useHttpDigestAuthenticationFieldSpecified;
            }
            set {
                this.useHttpDigestAuthenticationFieldSpecified = value;
            }
        }

        public bool macBasedFileAuthentication {
            get {
                return this.macBasedFileAuthenticationField;
            }
            set {
                this.macBasedFileAuthenticationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macBasedFileAuthenticationSpecified {
            get {
                return this.macBasedFileAuthenticationFieldSpecified;
            }
            set {
                this.macBasedFileAuthenticationFieldSpecified = value;
            }
        }

        public bool userNamePasswordFileAuthentication {
            get {
                return this.userNamePasswordFileAuthenticationField;
            }
            set {
                this.userNamePasswordFileAuthenticationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userNamePasswordFileAuthenticationSpecified {
            get {
                return this.userNamePasswordFileAuthenticationFieldSpecified;
            }
            set {
                this.userNamePasswordFileAuthenticationFieldSpecified = value;
            }
        }

        public bool completionNotification {
            get {
                return this.completionNotificationField;
            }
            set {
                this.completionNotificationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completionNotificationSpecified {
            get {
                return this.completionNotificationFieldSpecified;
            }
            set {
                this.completionNotificationFieldSpecified = value;
            }
        }

        public DeviceManagementFileCategory fileCategory {
            get {
                return this.fileCategoryField;
            }
            set {
                this.fileCategoryField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileCategorySpecified {
            get {
                return this.fileCategoryFieldSpecified;
            }
            set {
                this.fileCategoryFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoiceMessagingUserGetVoicePortalResponse : OCIDataResponse {
        private bool usePersonalizedNameField;
        private bool voicePortalAutoLoginField;
        private string personalizedNameAudioFileDescriptionField;

        public bool usePersonalizedName {
            get {
                return this.usePersonalizedNameField;
            }
            set {
                this.usePersonalizedNameField = value;
            }
        }

        public bool voicePortalAutoLogin {
            get {
                return this.voicePortalAutoLoginField;
            }
            set {
                this.voicePortalAutoLoginField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string personalizedNameAudioFileDescription {
            get {
                return this.personalizedNameAudioFileDescriptionField;
            }
            set {
                this.personalizedNameAudioFileDescriptionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserVoiceMessagingUserGetGreetingResponse13mp16 : OCIDataResponse {
        private AnnouncementSelection busyAnnouncementSelectionField;
        private string busyPersonalAudioFileField;
        private string busyPersonalVideoFileField;
        private VoiceMessagingNoAnswerGreetingSelection noAnswerAnnouncementSelectionField;
        private string noAnswerPersonalAudioFileField;
        private string noAnswerPersonalVideoFileField;
        private VoiceMessagingAlternateNoAnswerGreetingRead noAnswerAlternateGreeting01Field;
        private VoiceMessagingAlternateNoAnswerGreetingRead noAnswerAlternateGreeting02Field;
        private VoiceMessagingAlternateNoAnswerGreetingRead noAnswerAlternateGreeting03Field;
        private int noAnswerNumberOfRingsField;

        public AnnouncementSelection busyAnnouncementSelection {
            get {
                return this.busyAnnouncementSelectionField;
            }
            set {
                this.busyAnnouncementSelectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string busyPersonalAudioFile {
            get {
                return this.busyPersonalAudioFileField;
            }
            set {
                this.busyPersonalAudioFileField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string busyPersonalVideoFile {
            get {
                return this.busyPersonalVideoFileField;
            }
            set {
                this.busyPersonalVideoFileField = value;
            }
        }

        public VoiceMessagingNoAnswerGreetingSelection noAnswerAnnouncementSelection {
            get {
                return this.noAnswerAnnouncementSelectionField;
            }
            set {
                this.noAnswerAnnouncementSelectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string noAnswerPersonalAudioFile {
            get {
                return this.noAnswerPersonalAudioFileField;
            }
            set {
                this.noAnswerPersonalAudioFileField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string noAnswerPersonalVideoFile {
            get {
                return this.noAnswerPersonalVideoFileField;
            }
            set {
                this.noAnswerPersonalVideoFileField = value;
            }
        }

        public VoiceMessagingAlternateNoAnswerGreetingRead noAnswerAlternateGreeting01 {
            get {
                return this.noAnswerAlternateGreeting01Field;
            }
            set {
                this.noAnswerAlternateGreeting01Field = value;
            }
        }

        public VoiceMessagingAlternateNoAnswerGreetingRead noAnswerAlternateGreeting02 {
            get {
                return this.noAnswerAlternateGreeting02Field;
            }
            set {
                this.noAnswerAlternateGreeting02Field = value;
            }
        }

        public VoiceMessagingAlternateNoAnswerGreetingRead noAnswerAlternateGreeting03 {
            get {
                return this.noAnswerAlternateGreeting03Field;
            }
            set {
                this.noAnswerAlternateGreeting03Field = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSequentialRingGetCriteriaResponse : OCIDataResponse {
        private TimeSchedule timeScheduleField;
        private CriteriaFromDn fromDnCriteriaField;

        public TimeSchedule timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }

        public CriteriaFromDn fromDnCriteria {
            get {
                return this.fromDnCriteriaField;
            }
            set {
                this.fromDnCriteriaField = value;
            }
        }
    }
}
