#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupVoiceMessagingGroupModifyPasscodeRulesRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private GroupPasscodeRulesLevel useRuleLevelField;

        private bool useRuleLevelFieldSpecified;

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
        
        public GroupPasscodeRulesLevel useRuleLevel {
            get {
                return this.useRuleLevelField;
            }
            set {
                this.useRuleLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useRuleLevelSpecified {
            get {
                return this.useRuleLevelFieldSpecified;
            }
            set {
                this.useRuleLevelFieldSpecified = value;
            }
        }

        public bool disallowRepeatedDigits {
            get {
                return this.disallowRepeatedDigitsField;
            }
            set {
                this.disallowRepeatedDigitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowRepeatedDigitsSpecified {
            get {
                return this.disallowRepeatedDigitsFieldSpecified;
            }
            set {
                this.disallowRepeatedDigitsFieldSpecified = value;
            }
        }

        public bool disallowUserNumber {
            get {
                return this.disallowUserNumberField;
            }
            set {
                this.disallowUserNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowUserNumberSpecified {
            get {
                return this.disallowUserNumberFieldSpecified;
            }
            set {
                this.disallowUserNumberFieldSpecified = value;
            }
        }

        public bool disallowReversedUserNumber {
            get {
                return this.disallowReversedUserNumberField;
            }
            set {
                this.disallowReversedUserNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowReversedUserNumberSpecified {
            get {
                return this.disallowReversedUserNumberFieldSpecified;
            }
            set {
                this.disallowReversedUserNumberFieldSpecified = value;
            }
        }

        public bool disallowOldPasscode {
            get {
                return this.disallowOldPasscodeField;
            }
            set {
                this.disallowOldPasscodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowOldPasscodeSpecified {
            get {
                return this.disallowOldPasscodeFieldSpecified;
            }
            set {
                this.disallowOldPasscodeFieldSpecified = value;
            }
        }

        public bool disallowReversedOldPasscode {
            get {
                return this.disallowReversedOldPasscodeField;
            }
            set {
                this.disallowReversedOldPasscodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowReversedOldPasscodeSpecified {
            get {
                return this.disallowReversedOldPasscodeFieldSpecified;
            }
            set {
                this.disallowReversedOldPasscodeFieldSpecified = value;
            }
        }

        public int minCodeLength {
            get {
                return this.minCodeLengthField;
            }
            set {
                this.minCodeLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minCodeLengthSpecified {
            get {
                return this.minCodeLengthFieldSpecified;
            }
            set {
                this.minCodeLengthFieldSpecified = value;
            }
        }

        public int maxCodeLength {
            get {
                return this.maxCodeLengthField;
            }
            set {
                this.maxCodeLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCodeLengthSpecified {
            get {
                return this.maxCodeLengthFieldSpecified;
            }
            set {
                this.maxCodeLengthFieldSpecified = value;
            }
        }

        public bool disableLoginAfterMaxFailedLoginAttempts {
            get {
                return this.disableLoginAfterMaxFailedLoginAttemptsField;
            }
            set {
                this.disableLoginAfterMaxFailedLoginAttemptsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableLoginAfterMaxFailedLoginAttemptsSpecified {
            get {
                return this.disableLoginAfterMaxFailedLoginAttemptsFieldSpecified;
            }
            set {
                this.disableLoginAfterMaxFailedLoginAttemptsFieldSpecified = value;
            }
        }
        
        public int maxFailedLoginAttempts {
            get {
                return this.maxFailedLoginAttemptsField;
            }
            set {
                this.maxFailedLoginAttemptsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFailedLoginAttemptsSpecified {
            get {
                return this.maxFailedLoginAttemptsFieldSpecified;
            }
            set {
                this.maxFailedLoginAttemptsFieldSpecified = value;
            }
        }
        
        public bool expirePassword {
            get {
                return this.expirePasswordField;
            }
            set {
                this.expirePasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expirePasswordSpecified {
            get {
                return this.expirePasswordFieldSpecified;
            }
            set {
                this.expirePasswordFieldSpecified = value;
            }
        }
        
        public int passcodeExpiresDays {
            get {
                return this.passcodeExpiresDaysField;
            }
            set {
                this.passcodeExpiresDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool passcodeExpiresDaysSpecified {
            get {
                return this.passcodeExpiresDaysFieldSpecified;
            }
            set {
                this.passcodeExpiresDaysFieldSpecified = value;
            }
        }
        
        public bool sendLoginDisabledNotifyEmail {
            get {
                return this.sendLoginDisabledNotifyEmailField;
            }
            set {
                this.sendLoginDisabledNotifyEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendLoginDisabledNotifyEmailSpecified {
            get {
                return this.sendLoginDisabledNotifyEmailFieldSpecified;
            }
            set {
                this.sendLoginDisabledNotifyEmailFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string loginDisabledNotifyEmailAddress {
            get {
                return this.loginDisabledNotifyEmailAddressField;
            }
            set {
                this.loginDisabledNotifyEmailAddressField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupVoiceMessagingGroupGetVoicePortalRequest14 : OCIRequest {
        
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
    public partial class GroupVoiceMessagingGroupGetPasscodeRulesRequest : OCIRequest {
        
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
    public partial class GroupTrunkGroupUserCreationTaskGetRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private string taskNameField;
        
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
        public string taskName {
            get {
                return this.taskNameField;
            }
            set {
                this.taskNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupUserCreationTaskGetListRequest : OCIRequest {
        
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
    public partial class GroupTrunkGroupUserCreationTaskDeleteRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private string taskNameField;
        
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
        public string taskName {
            get {
                return this.taskNameField;
            }
            set {
                this.taskNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupUserCreationTaskAddRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private string taskNameField;
        
        private TrunkGroupUserCreationUserIdFormat userIdFormatField;
        
        private string userIdDomainField;
        
        private bool populateExtensionField;
        
        private TrunkGroupUserCreationSIPURIFormat linePortFormatField;
        
        private string linePortDomainField;
        
        private bool populateContactField;
        
        private TrunkGroupUserCreationSIPURIFormat contactFormatField;

        private bool contactFormatFieldSpecified;
        
        private string contactDomainField;
        
        private object itemField;
        
        private string[] servicePackNameField;
        
        private UserService[] userServiceField;
        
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
        public string taskName {
            get {
                return this.taskNameField;
            }
            set {
                this.taskNameField = value;
            }
        }
        
        public TrunkGroupUserCreationUserIdFormat userIdFormat {
            get {
                return this.userIdFormatField;
            }
            set {
                this.userIdFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userIdDomain {
            get {
                return this.userIdDomainField;
            }
            set {
                this.userIdDomainField = value;
            }
        }
        
        public bool populateExtension {
            get {
                return this.populateExtensionField;
            }
            set {
                this.populateExtensionField = value;
            }
        }
        
        public TrunkGroupUserCreationSIPURIFormat linePortFormat {
            get {
                return this.linePortFormatField;
            }
            set {
                this.linePortFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string linePortDomain {
            get {
                return this.linePortDomainField;
            }
            set {
                this.linePortDomainField = value;
            }
        }
        
        public bool populateContact {
            get {
                return this.populateContactField;
            }
            set {
                this.populateContactField = value;
            }
        }
        
        public TrunkGroupUserCreationSIPURIFormat contactFormat {
            get {
                return this.contactFormatField;
            }
            set {
                this.contactFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contactFormatSpecified {
            get {
                return this.contactFormatFieldSpecified;
            }
            set {
                this.contactFormatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string contactDomain {
            get {
                return this.contactDomainField;
            }
            set {
                this.contactDomainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("userExtensions", typeof(GroupTrunkGroupUserCreationTaskAddRequestUserExtensions))]
        [System.Xml.Serialization.XmlElementAttribute("userPhoneNumbers", typeof(GroupTrunkGroupUserCreationTaskAddRequestUserPhoneNumbers))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("servicePackName", DataType="token")]
        public string[] servicePackName {
            get {
                return this.servicePackNameField;
            }
            set {
                this.servicePackNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("userService")]
        public UserService[] userService {
            get {
                return this.userServiceField;
            }
            set {
                this.userServiceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupModifyRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private UnboundedNonNegativeInt maxActiveCallsField;
        
        private UnboundedNonNegativeInt burstingMaxActiveCallsField;
        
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
        
        public UnboundedNonNegativeInt maxActiveCalls {
            get {
                return this.maxActiveCallsField;
            }
            set {
                this.maxActiveCallsField = value;
            }
        }
        
        public UnboundedNonNegativeInt burstingMaxActiveCalls {
            get {
                return this.burstingMaxActiveCallsField;
            }
            set {
                this.burstingMaxActiveCallsField = value;
            }
        }
    }
}

#pragma warning restore 1591
