#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemPortalPasscodeRulesGetResponse19 : OCIDataResponse {
        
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
        public int numberOfRepeatedDigits {
            get {
                return this.numberOfRepeatedDigitsField;
            }
            set {
                this.numberOfRepeatedDigitsField = value;
            }
        }
        
        /// <remarks/>
        public bool disallowRepeatedPatterns {
            get {
                return this.disallowRepeatedPatternsField;
            }
            set {
                this.disallowRepeatedPatternsField = value;
            }
        }
        
        /// <remarks/>
        public bool disallowContiguousSequences {
            get {
                return this.disallowContiguousSequencesField;
            }
            set {
                this.disallowContiguousSequencesField = value;
            }
        }
        
        /// <remarks/>
        public int numberOfAscendingDigits {
            get {
                return this.numberOfAscendingDigitsField;
            }
            set {
                this.numberOfAscendingDigitsField = value;
            }
        }
        
        /// <remarks/>
        public int numberOfDescendingDigits {
            get {
                return this.numberOfDescendingDigitsField;
            }
            set {
                this.numberOfDescendingDigitsField = value;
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
        public int numberOfPreviousPasscodes {
            get {
                return this.numberOfPreviousPasscodesField;
            }
            set {
                this.numberOfPreviousPasscodesField = value;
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
}

#pragma warning restore 1591
