namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemVoiceMessagingGroupGetPasscodeRulesResponse14 : OCIDataResponse
    {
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

        private string defaultPasswordField;

        public bool disallowRepeatedDigits
        {
            get
            {
                return this.disallowRepeatedDigitsField;
            }
            set
            {
                this.disallowRepeatedDigitsField = value;
            }
        }

        public bool disallowUserNumber
        {
            get
            {
                return this.disallowUserNumberField;
            }
            set
            {
                this.disallowUserNumberField = value;
            }
        }

        public bool disallowReversedUserNumber
        {
            get
            {
                return this.disallowReversedUserNumberField;
            }
            set
            {
                this.disallowReversedUserNumberField = value;
            }
        }

        public bool disallowOldPasscode
        {
            get
            {
                return this.disallowOldPasscodeField;
            }
            set
            {
                this.disallowOldPasscodeField = value;
            }
        }

        public bool disallowReversedOldPasscode
        {
            get
            {
                return this.disallowReversedOldPasscodeField;
            }
            set
            {
                this.disallowReversedOldPasscodeField = value;
            }
        }

        public int minCodeLength
        {
            get
            {
                return this.minCodeLengthField;
            }
            set
            {
                this.minCodeLengthField = value;
            }
        }

        public int maxCodeLength
        {
            get
            {
                return this.maxCodeLengthField;
            }
            set
            {
                this.maxCodeLengthField = value;
            }
        }

        public bool disableLoginAfterMaxFailedLoginAttempts
        {
            get
            {
                return this.disableLoginAfterMaxFailedLoginAttemptsField;
            }
            set
            {
                this.disableLoginAfterMaxFailedLoginAttemptsField = value;
            }
        }

        public int maxFailedLoginAttempts
        {
            get
            {
                return this.maxFailedLoginAttemptsField;
            }
            set
            {
                this.maxFailedLoginAttemptsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFailedLoginAttemptsSpecified
        {
            get
            {
                return this.maxFailedLoginAttemptsFieldSpecified;
            }
            set
            {
                this.maxFailedLoginAttemptsFieldSpecified = value;
            }
        }

        public bool expirePassword
        {
            get
            {
                return this.expirePasswordField;
            }
            set
            {
                this.expirePasswordField = value;
            }
        }

        public int passcodeExpiresDays
        {
            get
            {
                return this.passcodeExpiresDaysField;
            }
            set
            {
                this.passcodeExpiresDaysField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool passcodeExpiresDaysSpecified
        {
            get
            {
                return this.passcodeExpiresDaysFieldSpecified;
            }
            set
            {
                this.passcodeExpiresDaysFieldSpecified = value;
            }
        }

        public bool sendLoginDisabledNotifyEmail
        {
            get
            {
                return this.sendLoginDisabledNotifyEmailField;
            }
            set
            {
                this.sendLoginDisabledNotifyEmailField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string loginDisabledNotifyEmailAddress
        {
            get
            {
                return this.loginDisabledNotifyEmailAddressField;
            }
            set
            {
                this.loginDisabledNotifyEmailAddressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string defaultPassword
        {
            get
            {
                return this.defaultPasswordField;
            }
            set
            {
                this.defaultPasswordField = value;
            }
        }
    }
}
