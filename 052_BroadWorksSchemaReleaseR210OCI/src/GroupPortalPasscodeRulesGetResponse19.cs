namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupPortalPasscodeRulesGetResponse19 : OCIDataResponse {
        
        private GroupPasscodeRulesLevel useRuleLevelField;
        
        private bool disallowRepeatedDigitsField;
        
        private int numberOfRepeatedDigitsField;
        
        private bool disallowRepeatedPatternsField;
        
        private bool disallowContiguousSequencesField;
        
        private int numberOfAscendingDigitsField;
        
        private int numberOfDescendingDigitsField;
        
        private bool disallowUserNumberField;
        
        private bool disallowReversedUserNumberField;
        
        private bool disallowOldPasscodeField;
        
        private int numberOfPreviousPasscodesField;
        
        private bool disallowReversedOldPasscodeField;
        
        private int minCodeLengthField;
        
        private int maxCodeLengthField;
        
        private bool disableLoginAfterMaxFailedLoginAttemptsField;
        
        private int maxFailedLoginAttemptsField;

        private bool maxFailedLoginAttemptsFieldSpecified;
        
        private bool expirePasswordField;

        private int passcodeExpiresDaysField;

        private bool passcodeExpiresDaysFieldSpecified;
        
        private bool sendLoginDisabledNotifyEmailField;
        
        private string loginDisabledNotifyEmailAddressField;

        public GroupPasscodeRulesLevel useRuleLevel {
            get {
                return this.useRuleLevelField;
            }
            set {
                this.useRuleLevelField = value;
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
        
        public int numberOfRepeatedDigits {
            get {
                return this.numberOfRepeatedDigitsField;
            }
            set {
                this.numberOfRepeatedDigitsField = value;
            }
        }
        
        public bool disallowRepeatedPatterns {
            get {
                return this.disallowRepeatedPatternsField;
            }
            set {
                this.disallowRepeatedPatternsField = value;
            }
        }
        
        public bool disallowContiguousSequences {
            get {
                return this.disallowContiguousSequencesField;
            }
            set {
                this.disallowContiguousSequencesField = value;
            }
        }
        
        public int numberOfAscendingDigits {
            get {
                return this.numberOfAscendingDigitsField;
            }
            set {
                this.numberOfAscendingDigitsField = value;
            }
        }
        
        public int numberOfDescendingDigits {
            get {
                return this.numberOfDescendingDigitsField;
            }
            set {
                this.numberOfDescendingDigitsField = value;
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
        
        public bool disallowReversedUserNumber {
            get {
                return this.disallowReversedUserNumberField;
            }
            set {
                this.disallowReversedUserNumberField = value;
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
        
        public int numberOfPreviousPasscodes {
            get {
                return this.numberOfPreviousPasscodesField;
            }
            set {
                this.numberOfPreviousPasscodesField = value;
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
        
        public int minCodeLength {
            get {
                return this.minCodeLengthField;
            }
            set {
                this.minCodeLengthField = value;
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
        
        public bool disableLoginAfterMaxFailedLoginAttempts {
            get {
                return this.disableLoginAfterMaxFailedLoginAttemptsField;
            }
            set {
                this.disableLoginAfterMaxFailedLoginAttemptsField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string loginDisabledNotifyEmailAddress {
            get {
                return this.loginDisabledNotifyEmailAddressField;
            }
            set {
                this.loginDisabledNotifyEmailAddressField = value;
            }
        }
    }
}
