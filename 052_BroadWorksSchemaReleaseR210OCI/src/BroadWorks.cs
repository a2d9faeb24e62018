namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallProcessingModifyPolicyRequest14 : OCIRequest {

        private string userIdField;

        private bool useUserSettingField;

        private bool useUserSettingFieldSpecified;

        private bool useMaxSimultaneousCallsField;

        private bool useMaxSimultaneousCallsFieldSpecified;

        private int maxSimultaneousCallsField;

        private bool maxSimultaneousCallsFieldSpecified;

        private bool useMaxSimultaneousVideoCallsField;

        private bool useMaxSimultaneousVideoCallsFieldSpecified;

        private int maxSimultaneousVideoCallsField;

        private bool maxSimultaneousVideoCallsFieldSpecified;

        private bool useMaxCallTimeForAnsweredCallsField;

        private bool useMaxCallTimeForAnsweredCallsFieldSpecified;

        private int maxCallTimeForAnsweredCallsMinutesField;

        private bool maxCallTimeForAnsweredCallsMinutesFieldSpecified;

        private bool useMaxCallTimeForUnansweredCallsField;

        private bool useMaxCallTimeForUnansweredCallsFieldSpecified;

        private int maxCallTimeForUnansweredCallsMinutesField;

        private bool maxCallTimeForUnansweredCallsMinutesFieldSpecified;

        private MediaPolicySelection mediaPolicySelectionField;

        private bool mediaPolicySelectionFieldSpecified;

        private string supportedMediaSetNameField;

        private bool useMaxConcurrentRedirectedCallsField;

        private bool useMaxConcurrentRedirectedCallsFieldSpecified;

        private int maxConcurrentRedirectedCallsField;

        private bool maxConcurrentRedirectedCallsFieldSpecified;

        private bool useMaxFindMeFollowMeDepthField;

        private bool useMaxFindMeFollowMeDepthFieldSpecified;

        private int maxFindMeFollowMeDepthField;

        private bool maxFindMeFollowMeDepthFieldSpecified;

        private int maxRedirectionDepthField;

        private bool maxRedirectionDepthFieldSpecified;

        private bool useMaxConcurrentFindMeFollowMeInvocationsField;

        private bool useMaxConcurrentFindMeFollowMeInvocationsFieldSpecified;

        private int maxConcurrentFindMeFollowMeInvocationsField;

        private bool maxConcurrentFindMeFollowMeInvocationsFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        /// <remarks/>
        public bool useUserSetting {
            get {
                return this.useUserSettingField;
            }
            set {
                this.useUserSettingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useUserSettingSpecified {
            get {
                return this.useUserSettingFieldSpecified;
            }
            set {
                this.useUserSettingFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxSimultaneousCallsSpecified {
            get {
                return this.useMaxSimultaneousCallsFieldSpecified;
            }
            set {
                this.useMaxSimultaneousCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSimultaneousCallsSpecified {
            get {
                return this.maxSimultaneousCallsFieldSpecified;
            }
            set {
                this.maxSimultaneousCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxSimultaneousVideoCallsSpecified {
            get {
                return this.useMaxSimultaneousVideoCallsFieldSpecified;
            }
            set {
                this.useMaxSimultaneousVideoCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSimultaneousVideoCallsSpecified {
            get {
                return this.maxSimultaneousVideoCallsFieldSpecified;
            }
            set {
                this.maxSimultaneousVideoCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxCallTimeForAnsweredCallsSpecified {
            get {
                return this.useMaxCallTimeForAnsweredCallsFieldSpecified;
            }
            set {
                this.useMaxCallTimeForAnsweredCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCallTimeForAnsweredCallsMinutesSpecified {
            get {
                return this.maxCallTimeForAnsweredCallsMinutesFieldSpecified;
            }
            set {
                this.maxCallTimeForAnsweredCallsMinutesFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxCallTimeForUnansweredCallsSpecified {
            get {
                return this.useMaxCallTimeForUnansweredCallsFieldSpecified;
            }
            set {
                this.useMaxCallTimeForUnansweredCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCallTimeForUnansweredCallsMinutesSpecified {
            get {
                return this.maxCallTimeForUnansweredCallsMinutesFieldSpecified;
            }
            set {
                this.maxCallTimeForUnansweredCallsMinutesFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaPolicySelectionSpecified {
            get {
                return this.mediaPolicySelectionFieldSpecified;
            }
            set {
                this.mediaPolicySelectionFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string supportedMediaSetName {
            get {
                return this.supportedMediaSetNameField;
            }
            set {
                this.supportedMediaSetNameField = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxConcurrentRedirectedCallsSpecified {
            get {
                return this.useMaxConcurrentRedirectedCallsFieldSpecified;
            }
            set {
                this.useMaxConcurrentRedirectedCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConcurrentRedirectedCallsSpecified {
            get {
                return this.maxConcurrentRedirectedCallsFieldSpecified;
            }
            set {
                this.maxConcurrentRedirectedCallsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxFindMeFollowMeDepthSpecified {
            get {
                return this.useMaxFindMeFollowMeDepthFieldSpecified;
            }
            set {
                this.useMaxFindMeFollowMeDepthFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFindMeFollowMeDepthSpecified {
            get {
                return this.maxFindMeFollowMeDepthFieldSpecified;
            }
            set {
                this.maxFindMeFollowMeDepthFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxRedirectionDepthSpecified {
            get {
                return this.maxRedirectionDepthFieldSpecified;
            }
            set {
                this.maxRedirectionDepthFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMaxConcurrentFindMeFollowMeInvocationsSpecified {
            get {
                return this.useMaxConcurrentFindMeFollowMeInvocationsFieldSpecified;
            }
            set {
                this.useMaxConcurrentFindMeFollowMeInvocationsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxConcurrentFindMeFollowMeInvocationsSpecified {
            get {
                return this.maxConcurrentFindMeFollowMeInvocationsFieldSpecified;
            }
            set {
                this.maxConcurrentFindMeFollowMeInvocationsFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallProcessingGetPolicyRequest14sp1 : OCIRequest {

        private string userIdField;

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallProcessingGetPolicyRequest14 : OCIRequest {

        private string userIdField;

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallLogsClearRequest : OCIRequest {

        private string userIdField;

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallCenterModifyAvailabilityListRequest : OCIRequest {

        private string userIdField;

        private CallCenterAgentAvailability[] callCenterAvailabilityField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserCallCenterGetListRequest : OCIRequest {

        private string userIdField;

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserBasicCallLogsGetListRequest : OCIRequest {

        private string userIdField;

        private BasicCallLogsType callLogTypeField;

        private bool callLogTypeFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        /// <remarks/>
        public BasicCallLogsType callLogType {
            get {
                return this.callLogTypeField;
            }
            set {
                this.callLogTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callLogTypeSpecified {
            get {
                return this.callLogTypeFieldSpecified;
            }
            set {
                this.callLogTypeFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserAttendantConsoleGetRequest : OCIRequest {

        private string userIdField;

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserAddRequest14 : OCIRequest {

        private string serviceProviderIdField;

        private string groupIdField;

        private string userIdField;

        private string lastNameField;

        private string firstNameField;

        private string callingLineIdLastNameField;

        private string callingLineIdFirstNameField;

        private string hiraganaLastNameField;

        private string hiraganaFirstNameField;

        private string phoneNumberField;

        private string extensionField;

        private string callingLineIdPhoneNumberField;

        private string passwordField;

        private DepartmentKey departmentField;

        private string languageField;

        private string timeZoneField;

        private string[] aliasField;

        private object itemField;

        private string titleField;

        private string pagerPhoneNumberField;

        private string mobilePhoneNumberField;

        private string emailAddressField;

        private string yahooIdField;

        private string addressLocationField;

        private StreetAddress addressField;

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
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdLastName {
            get {
                return this.callingLineIdLastNameField;
            }
            set {
                this.callingLineIdLastNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdFirstName {
            get {
                return this.callingLineIdFirstNameField;
            }
            set {
                this.callingLineIdFirstNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hiraganaLastName {
            get {
                return this.hiraganaLastNameField;
            }
            set {
                this.hiraganaLastNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hiraganaFirstName {
            get {
                return this.hiraganaFirstNameField;
            }
            set {
                this.hiraganaFirstNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string callingLineIdPhoneNumber {
            get {
                return this.callingLineIdPhoneNumberField;
            }
            set {
                this.callingLineIdPhoneNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }

        /// <remarks/>
        public DepartmentKey department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string timeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alias", DataType="token")]
        public string[] alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("accessDeviceEndpoint", typeof(AccessDeviceEndpointAdd))]
        [System.Xml.Serialization.XmlElementAttribute("trunkGroupDeviceEndpoint", typeof(TrunkGroupDeviceEndpointAdd))]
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
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string pagerPhoneNumber {
            get {
                return this.pagerPhoneNumberField;
            }
            set {
                this.pagerPhoneNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string mobilePhoneNumber {
            get {
                return this.mobilePhoneNumberField;
            }
            set {
                this.mobilePhoneNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string emailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string yahooId {
            get {
                return this.yahooIdField;
            }
            set {
                this.yahooIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string addressLocation {
            get {
                return this.addressLocationField;
            }
            set {
                this.addressLocationField = value;
            }
        }

        /// <remarks/>
        public StreetAddress address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemVoiceMessagingGroupModifyPasscodeRulesRequest : OCIRequest {

        private bool disallowRepeatedDigitsField;

        private bool disallowRepeatedDigitsFieldSpecified;

        private bool disallowUserNumberField;

        private bool disallowUserNumberFieldSpecified;

        private bool disallowReversedUserNumberField;

        private bool disallowReversedUserNumberFieldSpecified;

        private bool disallowOldPasscodeField;

        private bool disallowOldPasscodeFieldSpecified;

        private bool disallowReversedOldPasscodeField;

        private bool disallowReversedOldPasscodeFieldSpecified;

        private int minCodeLengthField;

        private bool minCodeLengthFieldSpecified;

        private int maxCodeLengthField;

        private bool maxCodeLengthFieldSpecified;

        private bool disableLoginAfterMaxFailedLoginAttemptsField;

        private bool disableLoginAfterMaxFailedLoginAttemptsFieldSpecified;

        private int maxFailedLoginAttemptsField;

        private bool maxFailedLoginAttemptsFieldSpecified;

        private bool expirePasswordField;

        private bool expirePasswordFieldSpecified;

        private int passcodeExpiresDaysField;

        private bool passcodeExpiresDaysFieldSpecified;

        private bool sendLoginDisabledNotifyEmailField;

        private bool sendLoginDisabledNotifyEmailFieldSpecified;

        private string loginDisabledNotifyEmailAddressField;

        private string defaultPasswordField;

        /// <remarks/>
        public bool disallowRepeatedDigits {
            get {
                return this.disallowRepeatedDigitsField;
            }
            set {
                this.disallowRepeatedDigitsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowRepeatedDigitsSpecified {
            get {
                return this.disallowRepeatedDigitsFieldSpecified;
            }
            set {
                this.disallowRepeatedDigitsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool disallowUserNumber {
            get {
                return this.disallowUserNumberField;
            }
            set {
                this.disallowUserNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowUserNumberSpecified {
            get {
                return this.disallowUserNumberFieldSpecified;
            }
            set {
                this.disallowUserNumberFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool disallowReversedUserNumber {
            get {
                return this.disallowReversedUserNumberField;
            }
            set {
                this.disallowReversedUserNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowReversedUserNumberSpecified {
            get {
                return this.disallowReversedUserNumberFieldSpecified;
            }
            set {
                this.disallowReversedUserNumberFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool disallowOldPasscode {
            get {
                return this.disallowOldPasscodeField;
            }
            set {
                this.disallowOldPasscodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowOldPasscodeSpecified {
            get {
                return this.disallowOldPasscodeFieldSpecified;
            }
            set {
                this.disallowOldPasscodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool disallowReversedOldPasscode {
            get {
                return this.disallowReversedOldPasscodeField;
            }
            set {
                this.disallowReversedOldPasscodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowReversedOldPasscodeSpecified {
            get {
                return this.disallowReversedOldPasscodeFieldSpecified;
            }
            set {
                this.disallowReversedOldPasscodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int minCodeLength {
            get {
                return this.minCodeLengthField;
            }
            set {
                this.minCodeLengthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minCodeLengthSpecified {
            get {
                return this.minCodeLengthFieldSpecified;
            }
            set {
                this.minCodeLengthFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int maxCodeLength {
            get {
                return this.maxCodeLengthField;
            }
            set {
                this.maxCodeLengthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCodeLengthSpecified {
            get {
                return this.maxCodeLengthFieldSpecified;
            }
            set {
                this.maxCodeLengthFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool disableLoginAfterMaxFailedLoginAttempts {
            get {
                return this.disableLoginAfterMaxFailedLoginAttemptsField;
            }
            set {
                this.disableLoginAfterMaxFailedLoginAttemptsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableLoginAfterMaxFailedLoginAttemptsSpecified {
            get {
                return this.disableLoginAfterMaxFailedLoginAttemptsFieldSpecified;
            }
            set {
                this.disableLoginAfterMaxFailedLoginAttemptsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int maxFailedLoginAttempts {
            get {
                return this.maxFailedLoginAttemptsField;
            }
            set {
                this.maxFailedLoginAttemptsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFailedLoginAttemptsSpecified {
            get {
                return this.maxFailedLoginAttemptsFieldSpecified;
            }
            set {
                this.maxFailedLoginAttemptsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool expirePassword {
            get {
                return this.expirePasswordField;
            }
            set {
                this.expirePasswordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expirePasswordSpecified {
            get {
                return this.expirePasswordFieldSpecified;
            }
            set {
                this.expirePasswordFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int passcodeExpiresDays {
            get {
                return this.passcodeExpiresDaysField;
            }
            set {
                this.passcodeExpiresDaysField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool passcodeExpiresDaysSpecified {
            get {
                return this.passcodeExpiresDaysFieldSpecified;
            }
            set {
                this.passcodeExpiresDaysFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool sendLoginDisabledNotifyEmail {
            get {
                return this.sendLoginDisabledNotifyEmailField;
            }
            set {
                this.sendLoginDisabledNotifyEmailField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendLoginDisabledNotifyEmailSpecified {
            get {
                return this.sendLoginDisabledNotifyEmailFieldSpecified;
            }
            set {
                this.sendLoginDisabledNotifyEmailFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string loginDisabledNotifyEmailAddress {
            get {
                return this.loginDisabledNotifyEmailAddressField;
            }
            set {
                this.loginDisabledNotifyEmailAddressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string defaultPassword {
            get {
                return this.defaultPasswordField;
            }
            set {
                this.defaultPasswordField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemVoiceMessagingGroupGetPasscodeRulesRequest14 : OCIRequest {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemTrunkGroupUserCreationTaskGetListRequest : OCIRequest {
    }
}
