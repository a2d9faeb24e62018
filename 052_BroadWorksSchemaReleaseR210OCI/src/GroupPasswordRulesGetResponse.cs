using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupPasswordRulesGetResponse : OCIDataResponse {
        private string serviceProviderIdField;

        private string groupIdField;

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
        public bool disallowUserId {
            get {
                return this.disallowUserIdField;
            }
            set {
                this.disallowUserIdField = value;
            }
        }

        /// <remarks/>
        public bool disallowOldPassword {
            get {
                return this.disallowOldPasswordField;
            }
            set {
                this.disallowOldPasswordField = value;
            }
        }

        /// <remarks/>
        public bool disallowReversedOldPassword {
            get {
                return this.disallowReversedOldPasswordField;
            }
            set {
                this.disallowReversedOldPasswordField = value;
            }
        }

        /// <remarks/>
        public bool restrictMinDigits {
            get {
                return this.restrictMinDigitsField;
            }
            set {
                this.restrictMinDigitsField = value;
            }
        }

        /// <remarks/>
        public int minDigits {
            get {
                return this.minDigitsField;
            }
            set {
                this.minDigitsField = value;
            }
        }

        /// <remarks/>
        public bool restrictMinUpperCaseLetters {
            get {
                return this.restrictMinUpperCaseLettersField;
            }
            set {
                this.restrictMinUpperCaseLettersField = value;
            }
        }

        /// <remarks/>
        public int minUpperCaseLetters {
            get {
                return this.minUpperCaseLettersField;
            }
            set {
                this.minUpperCaseLettersField = value;
            }
        }

        /// <remarks/>
        public bool restrictMinLowerCaseLetters {
            get {
                return this.restrictMinLowerCaseLettersField;
            }
            set {
                this.restrictMinLowerCaseLettersField = value;
            }
        }

        /// <remarks/>
        public int minLowerCaseLetters {
            get {
                return this.minLowerCaseLettersField;
            }
            set {
                this.minLowerCaseLettersField = value;
            }
        }

        /// <remarks/>
        public bool restrictMinNonAlphanumericCharacters {
            get {
                return this.restrictMinNonAlphanumericCharactersField;
            }
            set {
                this.restrictMinNonAlphanumericCharactersField = value;
            }
        }

        /// <remarks/>
        public int minNonAlphanumericCharacters {
            get {
                return this.minNonAlphanumericCharactersField;
            }
            set {
                this.minNonAlphanumericCharactersField = value;
            }
        }

        /// <remarks/>
        public int minLength {
            get {
                return this.minLengthField;
            }
            set {
                this.minLengthField = value;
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
        public int passwordExpiresDays {
            get {
                return this.passwordExpiresDaysField;
            }
            set {
                this.passwordExpiresDaysField = value;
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

        /// <remarks/>
        public bool disallowRulesModification {
            get {
                return this.disallowRulesModificationField;
            }
            set {
                this.disallowRulesModificationField = value;
            }
        }
    }
}
