namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemPasswordRulesModifyRequest14sp3 : OCIRequest {
        
        private SystemPasswordRulesApplyTo rulesApplyToField;
        
        private bool rulesApplyToFieldSpecified;
        
        private bool allowWebAddExternalAuthenticationUsersField;
        
        private bool allowWebAddExternalAuthenticationUsersFieldSpecified;
        
        private bool disallowUserIdField;
        
        private bool disallowUserIdFieldSpecified;
        
        private bool disallowOldPasswordField;
        
        private bool disallowOldPasswordFieldSpecified;
        
        private bool disallowReversedOldPasswordField;
        
        private bool disallowReversedOldPasswordFieldSpecified;
        
        private bool restrictMinDigitsField;
        
        private bool restrictMinDigitsFieldSpecified;
        
        private int minDigitsField;
        
        private bool minDigitsFieldSpecified;
        
        private bool restrictMinUpperCaseLettersField;
        
        private bool restrictMinUpperCaseLettersFieldSpecified;
        
        private int minUpperCaseLettersField;
        
        private bool minUpperCaseLettersFieldSpecified;
        
        private bool restrictMinLowerCaseLettersField;
        
        private bool restrictMinLowerCaseLettersFieldSpecified;
        
        private int minLowerCaseLettersField;
        
        private bool minLowerCaseLettersFieldSpecified;
        
        private bool restrictMinNonAlphanumericCharactersField;
        
        private bool restrictMinNonAlphanumericCharactersFieldSpecified;
        
        private int minNonAlphanumericCharactersField;
        
        private bool minNonAlphanumericCharactersFieldSpecified;
        
        private int minLengthField;
        
        private bool minLengthFieldSpecified;
        
        private int maxFailedLoginAttemptsField;
        
        private bool maxFailedLoginAttemptsFieldSpecified;
        
        private int passwordExpiresDaysField;
        
        private bool passwordExpiresDaysFieldSpecified;
        
        private bool sendLoginDisabledNotifyEmailField;
        
        private bool sendLoginDisabledNotifyEmailFieldSpecified;
        
        private string loginDisabledNotifyEmailAddressField;
        
        private bool disallowPreviousPasswordsField;
        
        private bool disallowPreviousPasswordsFieldSpecified;
        
        private int numberOfPreviousPasswordsField;
        
        private bool numberOfPreviousPasswordsFieldSpecified;
        
        public SystemPasswordRulesApplyTo rulesApplyTo {
            get {
                return this.rulesApplyToField;
            }
            set {
                this.rulesApplyToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rulesApplyToSpecified {
            get {
                return this.rulesApplyToFieldSpecified;
            }
            set {
                this.rulesApplyToFieldSpecified = value;
            }
        }
        
        public bool allowWebAddExternalAuthenticationUsers {
            get {
                return this.allowWebAddExternalAuthenticationUsersField;
            }
            set {
                this.allowWebAddExternalAuthenticationUsersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowWebAddExternalAuthenticationUsersSpecified {
            get {
                return this.allowWebAddExternalAuthenticationUsersFieldSpecified;
            }
            set {
                this.allowWebAddExternalAuthenticationUsersFieldSpecified = value;
            }
        }
        
        public bool disallowUserId {
            get {
                return this.disallowUserIdField;
            }
            set {
                this.disallowUserIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowUserIdSpecified {
            get {
                return this.disallowUserIdFieldSpecified;
            }
            set {
                this.disallowUserIdFieldSpecified = value;
            }
        }
        
        public bool disallowOldPassword {
            get {
                return this.disallowOldPasswordField;
            }
            set {
                this.disallowOldPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowOldPasswordSpecified {
            get {
                return this.disallowOldPasswordFieldSpecified;
            }
            set {
                this.disallowOldPasswordFieldSpecified = value;
            }
        }
        
        public bool disallowReversedOldPassword {
            get {
                return this.disallowReversedOldPasswordField;
            }
            set {
                this.disallowReversedOldPasswordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowReversedOldPasswordSpecified {
            get {
                return this.disallowReversedOldPasswordFieldSpecified;
            }
            set {
                this.disallowReversedOldPasswordFieldSpecified = value;
            }
        }
        
        public bool restrictMinDigits {
            get {
                return this.restrictMinDigitsField;
            }
            set {
                this.restrictMinDigitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinDigitsSpecified {
            get {
                return this.restrictMinDigitsFieldSpecified;
            }
            set {
                this.restrictMinDigitsFieldSpecified = value;
            }
        }
        
        public int minDigits {
            get {
                return this.minDigitsField;
            }
            set {
                this.minDigitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minDigitsSpecified {
            get {
                return this.minDigitsFieldSpecified;
            }
            set {
                this.minDigitsFieldSpecified = value;
            }
        }
        
        public bool restrictMinUpperCaseLetters {
            get {
                return this.restrictMinUpperCaseLettersField;
            }
            set {
                this.restrictMinUpperCaseLettersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinUpperCaseLettersSpecified {
            get {
                return this.restrictMinUpperCaseLettersFieldSpecified;
            }
            set {
                this.restrictMinUpperCaseLettersFieldSpecified = value;
            }
        }
        
        public int minUpperCaseLetters {
            get {
                return this.minUpperCaseLettersField;
            }
            set {
                this.minUpperCaseLettersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minUpperCaseLettersSpecified {
            get {
                return this.minUpperCaseLettersFieldSpecified;
            }
            set {
                this.minUpperCaseLettersFieldSpecified = value;
            }
        }
        
        public bool restrictMinLowerCaseLetters {
            get {
                return this.restrictMinLowerCaseLettersField;
            }
            set {
                this.restrictMinLowerCaseLettersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinLowerCaseLettersSpecified {
            get {
                return this.restrictMinLowerCaseLettersFieldSpecified;
            }
            set {
                this.restrictMinLowerCaseLettersFieldSpecified = value;
            }
        }
        
        public int minLowerCaseLetters {
            get {
                return this.minLowerCaseLettersField;
            }
            set {
                this.minLowerCaseLettersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minLowerCaseLettersSpecified {
            get {
                return this.minLowerCaseLettersFieldSpecified;
            }
            set {
                this.minLowerCaseLettersFieldSpecified = value;
            }
        }
        
        public bool restrictMinNonAlphanumericCharacters {
            get {
                return this.restrictMinNonAlphanumericCharactersField;
            }
            set {
                this.restrictMinNonAlphanumericCharactersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinNonAlphanumericCharactersSpecified {
            get {
                return this.restrictMinNonAlphanumericCharactersFieldSpecified;
            }
            set {
                this.restrictMinNonAlphanumericCharactersFieldSpecified = value;
            }
        }
        
        public int minNonAlphanumericCharacters {
            get {
                return this.minNonAlphanumericCharactersField;
            }
            set {
                this.minNonAlphanumericCharactersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minNonAlphanumericCharactersSpecified {
            get {
                return this.minNonAlphanumericCharactersFieldSpecified;
            }
            set {
                this.minNonAlphanumericCharactersFieldSpecified = value;
            }
        }
        
        public int minLength {
            get {
                return this.minLengthField;
            }
            set {
                this.minLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minLengthSpecified {
            get {
                return this.minLengthFieldSpecified;
            }
            set {
                this.minLengthFieldSpecified = value;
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
        
        public int passwordExpiresDays {
            get {
                return this.passwordExpiresDaysField;
            }
            set {
                this.passwordExpiresDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool passwordExpiresDaysSpecified {
            get {
                return this.passwordExpiresDaysFieldSpecified;
            }
            set {
                this.passwordExpiresDaysFieldSpecified = value;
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
        
        public bool disallowPreviousPasswords {
            get {
                return this.disallowPreviousPasswordsField;
            }
            set {
                this.disallowPreviousPasswordsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowPreviousPasswordsSpecified {
            get {
                return this.disallowPreviousPasswordsFieldSpecified;
            }
            set {
                this.disallowPreviousPasswordsFieldSpecified = value;
            }
        }
        
        public int numberOfPreviousPasswords {
            get {
                return this.numberOfPreviousPasswordsField;
            }
            set {
                this.numberOfPreviousPasswordsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfPreviousPasswordsSpecified {
            get {
                return this.numberOfPreviousPasswordsFieldSpecified;
            }
            set {
                this.numberOfPreviousPasswordsFieldSpecified = value;
            }
        }
    }
}
