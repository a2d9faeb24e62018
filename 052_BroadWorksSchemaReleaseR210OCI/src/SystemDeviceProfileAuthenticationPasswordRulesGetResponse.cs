namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDeviceProfileAuthenticationPasswordRulesGetResponse : OCIDataResponse
    {

        private bool disallowAuthenticationNameField;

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

        private bool sendPermanentLockoutNotificationField;

        private string permanentLockoutNotifyEmailAddressField;

        private AuthenticationLockoutType deviceProfileAuthenticationLockoutTypeField;

        private int deviceProfileTemporaryLockoutThresholdField;

        private AuthenticationLockoutWaitAlgorithmType deviceProfileWaitAlgorithmField;

        private AuthenticationLockoutFixedWaitTimeMinutes deviceProfileLockoutFixedMinutesField;

        private int deviceProfilePermanentLockoutThresholdField;

        /// <remarks/>
        public bool disallowAuthenticationName
        {
            get
            {
                return this.disallowAuthenticationNameField;
            }
            set
            {
                this.disallowAuthenticationNameField = value;
            }
        }

        /// <remarks/>
        public bool disallowOldPassword
        {
            get
            {
                return this.disallowOldPasswordField;
            }
            set
            {
                this.disallowOldPasswordField = value;
            }
        }

        /// <remarks/>
        public bool disallowReversedOldPassword
        {
            get
            {
                return this.disallowReversedOldPasswordField;
            }
            set
            {
                this.disallowReversedOldPasswordField = value;
            }
        }

        /// <remarks/>
        public bool restrictMinDigits
        {
            get
            {
                return this.restrictMinDigitsField;
            }
            set
            {
                this.restrictMinDigitsField = value;
            }
        }

        /// <remarks/>
        public int minDigits
        {
            get
            {
                return this.minDigitsField;
            }
            set
            {
                this.minDigitsField = value;
            }
        }

        /// <remarks/>
        public bool restrictMinUpperCaseLetters
        {
            get
            {
                return this.restrictMinUpperCaseLettersField;
            }
            set
            {
                this.restrictMinUpperCaseLettersField = value;
            }
        }

        /// <remarks/>
        public int minUpperCaseLetters
        {
            get
            {
                return this.minUpperCaseLettersField;
            }
            set
            {
                this.minUpperCaseLettersField = value;
            }
        }

        /// <remarks/>
        public bool restrictMinLowerCaseLetters
        {
            get
            {
                return this.restrictMinLowerCaseLettersField;
            }
            set
            {
                this.restrictMinLowerCaseLettersField = value;
            }
        }

        /// <remarks/>
        public int minLowerCaseLetters
        {
            get
            {
                return this.minLowerCaseLettersField;
            }
            set
            {
                this.minLowerCaseLettersField = value;
            }
        }

        /// <remarks/>
        public bool restrictMinNonAlphanumericCharacters
        {
            get
            {
                return this.restrictMinNonAlphanumericCharactersField;
            }
            set
            {
                this.restrictMinNonAlphanumericCharactersField = value;
            }
        }

        /// <remarks/>
        public int minNonAlphanumericCharacters
        {
            get
            {
                return this.minNonAlphanumericCharactersField;
            }
            set
            {
                this.minNonAlphanumericCharactersField = value;
            }
        }

        /// <remarks/>
        public int minLength
        {
            get
            {
                return this.minLengthField;
            }
            set
            {
                this.minLengthField = value;
            }
        }

        /// <remarks/>
        public bool sendPermanentLockoutNotification
        {
            get
            {
                return this.sendPermanentLockoutNotificationField;
            }
            set
            {
                this.sendPermanentLockoutNotificationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string permanentLockoutNotifyEmailAddress
        {
            get
            {
                return this.permanentLockoutNotifyEmailAddressField;
            }
            set
            {
                this.permanentLockoutNotifyEmailAddressField = value;
            }
        }

        /// <remarks/>
        public AuthenticationLockoutType deviceProfileAuthenticationLockoutType
        {
            get
            {
                return this.deviceProfileAuthenticationLockoutTypeField;
            }
            set
            {
                this.deviceProfileAuthenticationLockoutTypeField = value;
            }
        }

        /// <remarks/>
        public int deviceProfileTemporaryLockoutThreshold
        {
            get
            {
                return this.deviceProfileTemporaryLockoutThresholdField;
            }
            set
            {
                this.deviceProfileTemporaryLockoutThresholdField = value;
            }
        }

        /// <remarks/>
        public AuthenticationLockoutWaitAlgorithmType deviceProfileWaitAlgorithm
        {
            get
            {
                return this.deviceProfileWaitAlgorithmField;
            }
            set
            {
                this.deviceProfileWaitAlgorithmField = value;
            }
        }

        /// <remarks/>
        public AuthenticationLockoutFixedWaitTimeMinutes deviceProfileLockoutFixedMinutes
        {
            get
            {
                return this.deviceProfileLockoutFixedMinutesField;
            }
            set
            {
                this.deviceProfileLockoutFixedMinutesField = value;
            }
        }

        /// <remarks/>
        public int deviceProfilePermanentLockoutThreshold
        {
            get
            {
                return this.deviceProfilePermanentLockoutThresholdField;
            }
            set
            {
                this.deviceProfilePermanentLockoutThresholdField = value;
            }
        }
    }
}
