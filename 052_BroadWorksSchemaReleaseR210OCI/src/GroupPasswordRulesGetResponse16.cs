namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupPasswordRulesGetResponse16 : OCIDataResponse {
        
        private bool disallowUserIdField;
        
        private bool disallowOldPasswordField;
        
        private bool disallowReversedOldPasswordField;
        
        private bool restrictMinDigitsField;
        
        private int minDigitsField;
        
        private bool restrictMinUpperCaseLettersField;
        
        private int minUpperCaseLettersField;
        
        private bool restrictMinLowerCaseLettersField;
        
        private int minLowerCaseLettersField;
        
        private bool restrictMinNonAlphanumericCharactersField;
        
        private int minNonAlphanumericCharactersField;
        
        private int minLengthField;
        
        private int maxFailedLoginAttemptsField;
        
        private int passwordExpiresDaysField;
        
        private bool sendLoginDisabledNotifyEmailField;
        
        private string loginDisabledNotifyEmailAddressField;
        
        private bool disallowRulesModificationField;
        
        private bool disallowPreviousPasswordsField;
        
        private int numberOfPreviousPasswordsField;
        
        public bool disallowUserId {
            get {
                return this.disallowUserIdField;
            }
            set {
                this.disallowUserIdField = value;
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
        
        public bool disallowReversedOldPassword {
            get {
                return this.disallowReversedOldPasswordField;
            }
            set {
                this.disallowReversedOldPasswordField = value;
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
        
        public int minDigits {
            get {
                return this.minDigitsField;
            }
            set {
                this.minDigitsField = value;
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
        
        public int minUpperCaseLetters {
            get {
                return this.minUpperCaseLettersField;
            }
            set {
                this.minUpperCaseLettersField = value;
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
        
        public int minLowerCaseLetters {
            get {
                return this.minLowerCaseLettersField;
            }
            set {
                this.minLowerCaseLettersField = value;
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
        
        public int minNonAlphanumericCharacters {
            get {
                return this.minNonAlphanumericCharactersField;
            }
            set {
                this.minNonAlphanumericCharactersField = value;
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
        
        public int maxFailedLoginAttempts {
            get {
                return this.maxFailedLoginAttemptsField;
            }
            set {
                this.maxFailedLoginAttemptsField = value;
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
        
        public bool disallowRulesModification {
            get {
                return this.disallowRulesModificationField;
            }
            set {
                this.disallowRulesModificationField = value;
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
        
        public int numberOfPreviousPasswords {
            get {
                return this.numberOfPreviousPasswordsField;
            }
            set {
                this.numberOfPreviousPasswordsField = value;
            }
        }
    }
}
