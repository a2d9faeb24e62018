namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupVoiceMessagingGroupGetPasscodeRulesResponse : OCIDataResponse {
        
        private GroupPasscodeRulesLevel useRuleLevelField;
        
        private bool disallowRepeatedDigitsField;
        
        private bool disallowUserNumberField;
        
        private bool disallowReversedUserNumberField;
        
        private bool disallowOldPasscodeField;
        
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
        
        /// <remarks/>
        public GroupPasscodeRulesLevel useRuleLevel {
            get {
                return this.useRuleLevelField;
            }
            set {
                this.useRuleLevelField = value;
            }
        }
        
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
        public bool disallowUserNumber {
            get {
                return this.disallowUserNumberField;
            }
            set {
                this.disallowUserNumberField = value;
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
        public bool disallowOldPasscode {
            get {
                return this.disallowOldPasscodeField;
            }
            set {
                this.disallowOldPasscodeField = value;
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
        public int minCodeLength {
            get {
                return this.minCodeLengthField;
            }
            set {
                this.minCodeLengthField = value;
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
        public bool disableLoginAfterMaxFailedLoginAttempts {
            get {
                return this.disableLoginAfterMaxFailedLoginAttemptsField;
            }
            set {
                this.disableLoginAfterMaxFailedLoginAttemptsField = value;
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
