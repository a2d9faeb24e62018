namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserBroadWorksAnywhereGetSelectiveCriteriaRequest21 : OCIRequest {
        
        private string userIdField;
        
        private string phoneNumberField;
        
        private string criteriaNameField;
        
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
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string criteriaName {
            get {
                return this.criteriaNameField;
            }
            set {
                this.criteriaNameField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserBroadWorksAnywhereGetAvailablePortalListRequest21sp1 : OCIRequest {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupBroadWorksAnywhereGetInstanceRequest19sp1 : OCIRequest {
        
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAutoAttendantSubmenuModifyRequest20 : OCIRequest {
        
        private string serviceUserIdField;
        
        private string submenuIdField;
        
        private string newSubmenuIdField;
        
        private AnnouncementSelection announcementSelectionField;
        
        private bool announcementSelectionFieldSpecified;
        
        private AnnouncementFileLevelKey audioFileField;
        
        private AnnouncementFileLevelKey videoFileField;
        
        private bool enableLevelExtensionDialingField;
        
        private bool enableLevelExtensionDialingFieldSpecified;
        
        private AutoAttendantKeyModifyConfiguration20[] keyConfigurationField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string submenuId {
            get {
                return this.submenuIdField;
            }
            set {
                this.submenuIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newSubmenuId {
            get {
                return this.newSubmenuIdField;
            }
            set {
                this.newSubmenuIdField = value;
            }
        }
        
        public AnnouncementSelection announcementSelection {
            get {
                return this.announcementSelectionField;
            }
            set {
                this.announcementSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool announcementSelectionSpecified {
            get {
                return this.announcementSelectionFieldSpecified;
            }
            set {
                this.announcementSelectionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AnnouncementFileLevelKey videoFile {
            get {
                return this.videoFileField;
            }
            set {
                this.videoFileField = value;
            }
        }
        
        public bool enableLevelExtensionDialing {
            get {
                return this.enableLevelExtensionDialingField;
            }
            set {
                this.enableLevelExtensionDialingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLevelExtensionDialingSpecified {
            get {
                return this.enableLevelExtensionDialingFieldSpecified;
            }
            set {
                this.enableLevelExtensionDialingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("keyConfiguration")]
        public AutoAttendantKeyModifyConfiguration20[] keyConfiguration {
            get {
                return this.keyConfigurationField;
            }
            set {
                this.keyConfigurationField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAutoAttendantSubmenuGetRequest20 : OCIRequest {
        
        private string serviceUserIdField;
        
        private string submenuIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string submenuId {
            get {
                return this.submenuIdField;
            }
            set {
                this.submenuIdField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAutoAttendantSubmenuAddRequest20 : OCIRequest {
        
        private string serviceUserIdField;
        
        private string submenuIdField;
        
        private AnnouncementSelection announcementSelectionField;
        
        private AnnouncementFileLevelKey audioFileField;
        
        private AnnouncementFileLevelKey videoFileField;
        
        private bool enableLevelExtensionDialingField;
        
        private AutoAttendantKeyConfiguration20[] keyConfigurationField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string submenuId {
            get {
                return this.submenuIdField;
            }
            set {
                this.submenuIdField = value;
            }
        }
        
        public AnnouncementSelection announcementSelection {
            get {
                return this.announcementSelectionField;
            }
            set {
                this.announcementSelectionField = value;
            }
        }
        
        public AnnouncementFileLevelKey audioFile {
            get {
                return this.audioFileField;
            }
            set {
                this.audioFileField = value;
            }
        }
        
        public AnnouncementFileLevelKey videoFile {
            get {
                return this.videoFileField;
            }
            set {
                this.videoFileField = value;
            }
        }
        
        public bool enableLevelExtensionDialing {
            get {
                return this.enableLevelExtensionDialingField;
            }
            set {
                this.enableLevelExtensionDialingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("keyConfiguration")]
        public AutoAttendantKeyConfiguration20[] keyConfiguration {
            get {
                return this.keyConfigurationField;
            }
            set {
                this.keyConfigurationField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAutoAttendantModifyInstanceRequest20 : OCIRequest {
        
        private string serviceUserIdField;
        
        private ServiceInstanceModifyProfile serviceInstanceProfileField;
        
        private int firstDigitTimeoutSecondsField;
        
        private bool firstDigitTimeoutSecondsFieldSpecified;
        
        private bool enableVideoField;

        private bool enableVideoFieldSpecified;
        
        private TimeSchedule businessHoursField;
        
        private HolidaySchedule holidayScheduleField;
        
        private AutoAttendantDialingScope extensionDialingScopeField;
        
        private bool extensionDialingScopeFieldSpecified;
        
        private AutoAttendantDialingScope nameDialingScopeField;
        
        private bool nameDialingScopeFieldSpecified;
        
        private AutoAttendantNameDialingEntry nameDialingEntriesField;
        
        private bool nameDialingEntriesFieldSpecified;
        
        private AutoAttendantModifyMenu20 businessHoursMenuField;
        
        private AutoAttendantModifyMenu20 afterHoursMenuField;
        
        private AutoAttendantModifyMenu20 holidayMenuField;
        
        private string networkClassOfServiceField;
        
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
        
        public int firstDigitTimeoutSeconds {
            get {
                return this.firstDigitTimeoutSecondsField;
            }
            set {
                this.firstDigitTimeoutSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firstDigitTimeoutSecondsSpecified {
            get {
                return this.firstDigitTimeoutSecondsFieldSpecified;
            }
            set {
                this.firstDigitTimeoutSecondsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TimeSchedule businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extensionDialingScopeSpecified {
            get {
                return this.extensionDialingScopeFieldSpecified;
            }
            set {
                this.extensionDialingScopeFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nameDialingScopeSpecified {
            get {
                return this.nameDialingScopeFieldSpecified;
            }
            set {
                this.nameDialingScopeFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nameDialingEntriesSpecified {
            get {
                return this.nameDialingEntriesFieldSpecified;
            }
            set {
                this.nameDialingEntriesFieldSpecified = value;
            }
        }
        
        public AutoAttendantModifyMenu20 businessHoursMenu {
            get {
                return this.businessHoursMenuField;
            }
            set {
                this.businessHoursMenuField = value;
            }
        }
        
        public AutoAttendantModifyMenu20 afterHoursMenu {
            get {
                return this.afterHoursMenuField;
            }
            set {
                this.afterHoursMenuField = value;
            }
        }
        
        public AutoAttendantModifyMenu20 holidayMenu {
            get {
                return this.holidayMenuField;
            }
            set {
                this.holidayMenuField = value;
            }
        }
        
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAutoAttendantGetInstanceRequest20 : OCIRequest {
        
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAutoAttendantConsolidatedModifyInstanceRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private UnassignPhoneNumbersLevel unassignPhoneNumbersField;
        
        private bool unassignPhoneNumbersFieldSpecified;
        
        private bool addPhoneNumberToGroupField;
        
        private bool addPhoneNumberToGroupFieldSpecified;
        
        private ServiceInstanceModifyProfile serviceInstanceProfileField;

        private int firstDigitTimeoutSecondsField;

        private bool firstDigitTimeoutSecondsFieldSpecified;
        
        private bool enableVideoField;
        
        private bool enableVideoFieldSpecified;
        
        private TimeSchedule businessHoursField;
        
        private HolidaySchedule holidayScheduleField;
        
        private AutoAttendantDialingScope extensionDialingScopeField;
        
        private bool extensionDialingScopeFieldSpecified;
        
        private AutoAttendantDialingScope nameDialingScopeField;
        
        private bool nameDialingScopeFieldSpecified;
        
        private AutoAttendantNameDialingEntry nameDialingEntriesField;
        
        private bool nameDialingEntriesFieldSpecified;
        
        private AutoAttendantModifyMenu20 businessHoursMenuField;
        
        private AutoAttendantModifyMenu20 afterHoursMenuField;
        
        private AutoAttendantModifyMenu20 holidayMenuField;
        
        private string networkClassOfServiceField;
        
        private ConsolidatedUserServiceAssignment[] serviceListField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        public GroupAutoAttendantConsolidatedModifyInstanceRequest() {
            this.addPhoneNumberToGroupField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public UnassignPhoneNumbersLevel unassignPhoneNumbers {
            get {
                return this.unassignPhoneNumbersField;
            }
            set {
                this.unassignPhoneNumbersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unassignPhoneNumbersSpecified {
            get {
                return this.unassignPhoneNumbersFieldSpecified;
            }
            set {
                this.unassignPhoneNumbersFieldSpecified = value;
            }
        }
        
        public bool addPhoneNumberToGroup {
            get {
                return this.addPhoneNumberToGroupField;
            }
            set {
                this.addPhoneNumberToGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addPhoneNumberToGroupSpecified {
            get {
                return this.addPhoneNumberToGroupFieldSpecified;
            }
            set {
                this.addPhoneNumberToGroupFieldSpecified = value;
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
        
        public int firstDigitTimeoutSeconds {
            get {
                return this.firstDigitTimeoutSecondsField;
            }
            set {
                this.firstDigitTimeoutSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firstDigitTimeoutSecondsSpecified {
            get {
                return this.firstDigitTimeoutSecondsFieldSpecified;
            }
            set {
                this.firstDigitTimeoutSecondsFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TimeSchedule businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool extensionDialingScopeSpecified {
            get {
                return this.extensionDialingScopeFieldSpecified;
            }
            set {
                this.extensionDialingScopeFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nameDialingScopeSpecified {
            get {
                return this.nameDialingScopeFieldSpecified;
            }
            set {
                this.nameDialingScopeFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nameDialingEntriesSpecified {
            get {
                return this.nameDialingEntriesFieldSpecified;
            }
            set {
                this.nameDialingEntriesFieldSpecified = value;
            }
        }
        
        public AutoAttendantModifyMenu20 businessHoursMenu {
            get {
                return this.businessHoursMenuField;
            }
            set {
                this.businessHoursMenuField = value;
            }
        }
        
        public AutoAttendantModifyMenu20 afterHoursMenu {
            get {
                return this.afterHoursMenuField;
            }
            set {
                this.afterHoursMenuField = value;
            }
        }
        
        public AutoAttendantModifyMenu20 holidayMenu {
            get {
                return this.holidayMenuField;
            }
            set {
                this.holidayMenuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userServiceServiceName", IsNullable=false)]
        public ConsolidatedUserServiceAssignment[] serviceList {
            get {
                return this.serviceListField;
            }
            set {
                this.serviceListField = value;
            }
        }
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAutoAttendantConsolidatedDeleteInstanceRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private UnassignPhoneNumbersLevel unassignPhoneNumbersField;
        
        private bool unassignPhoneNumbersFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public UnassignPhoneNumbersLevel unassignPhoneNumbers {
            get {
                return this.unassignPhoneNumbersField;
            }
            set {
                this.unassignPhoneNumbersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unassignPhoneNumbersSpecified {
            get {
                return this.unassignPhoneNumbersFieldSpecified;
            }
            set {
                this.unassignPhoneNumbersFieldSpecified = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAutoAttendantConsolidatedAddInstanceRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string serviceUserIdField;
        
        private bool addPhoneNumberToGroupField;
        
        private bool addPhoneNumberToGroupFieldSpecified;
        
        private ServiceInstanceAddProfile serviceInstanceProfileField;
        
        private AutoAttendantType typeField;

        private int firstDigitTimeoutSecondsField;

        private bool enableVideoField;
        
        private TimeSchedule businessHoursField;

        private HolidaySchedule holidayScheduleField;

        private AutoAttendantDialingScope extensionDialingScopeField;

        private AutoAttendantDialingScope nameDialingScopeField;

        private AutoAttendantNameDialingEntry nameDialingEntriesField;

        private AutoAttendantAddMenu20 businessHoursMenuField;

        private AutoAttendantAddMenu20 afterHoursMenuField;

        private AutoAttendantAddMenu20 holidayMenuField;
        
        private string networkClassOfServiceField;
        
        private ConsolidatedUserServiceAssignment[] serviceField;
        
        private bool isActiveField;
        
        public GroupAutoAttendantConsolidatedAddInstanceRequest() {
            this.addPhoneNumberToGroupField = true;
        }
        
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
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public bool addPhoneNumberToGroup {
            get {
                return this.addPhoneNumberToGroupField;
            }
            set {
                this.addPhoneNumberToGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addPhoneNumberToGroupSpecified {
            get {
                return this.addPhoneNumberToGroupFieldSpecified;
            }
            set {
                this.addPhoneNumberToGroupFieldSpecified = value;
            }
        }
        
        public ServiceInstanceAddProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        public AutoAttendantType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        public int firstDigitTimeoutSeconds {
            get {
                return this.firstDigitTimeoutSecondsField;
            }
            set {
                this.firstDigitTimeoutSecondsField = value;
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
        
        public TimeSchedule businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }

        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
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

        public AutoAttendantAddMenu20 businessHoursMenu {
            get {
                return this.businessHoursMenuField;
            }
            set {
                this.businessHoursMenuField = value;
            }
        }

        public AutoAttendantAddMenu20 afterHoursMenu {
            get {
                return this.afterHoursMenuField;
            }
            set {
                this.afterHoursMenuField = value;
            }
        }

        public AutoAttendantAddMenu20 holidayMenu {
            get {
                return this.holidayMenuField;
            }
            set {
                this.holidayMenuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("service")]
        public ConsolidatedUserServiceAssignment[] service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupAutoAttendantAddInstanceRequest20 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private string serviceUserIdField;
        
        private ServiceInstanceAddProfile serviceInstanceProfileField;
        
        private AutoAttendantType typeField;
        
        private int firstDigitTimeoutSecondsField;
        
        private bool enableVideoField;
        
        private TimeSchedule businessHoursField;
        
        private HolidaySchedule holidayScheduleField;
        
        private AutoAttendantDialingScope extensionDialingScopeField;
        
        private AutoAttendantDialingScope nameDialingScopeField;
        
        private AutoAttendantNameDialingEntry nameDialingEntriesField;
        
        private AutoAttendantAddMenu20 businessHoursMenuField;
        
        private AutoAttendantAddMenu20 afterHoursMenuField;
        
        private AutoAttendantAddMenu20 holidayMenuField;
        
        private string networkClassOfServiceField;
        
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
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        public ServiceInstanceAddProfile serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        public AutoAttendantType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public int firstDigitTimeoutSeconds {
            get {
                return this.firstDigitTimeoutSecondsField;
            }
            set {
                this.firstDigitTimeoutSecondsField = value;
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
        
        public TimeSchedule businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
            }
        }
        
        public HolidaySchedule holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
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
        
        public AutoAttendantAddMenu20 businessHoursMenu {
            get {
                return this.businessHoursMenuField;
            }
            set {
                this.businessHoursMenuField = value;
            }
        }
        
        public AutoAttendantAddMenu20 afterHoursMenu {
            get {
                return this.afterHoursMenuField;
            }
            set {
                this.afterHoursMenuField = value;
            }
        }
        
        public AutoAttendantAddMenu20 holidayMenu {
            get {
                return this.holidayMenuField;
            }
            set {
                this.holidayMenuField = value;
            }
        }
        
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserAlternateNumbersGetRequest21 : OCIRequest {
        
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
