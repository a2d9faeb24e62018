using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderSIPAuthenticationPasswordRulesModifyRequest : OCIRequest
    {

        private string serviceProviderIdField;

        private bool useServiceProviderSettingsField;

        private bool useServiceProviderSettingsFieldSpecified;

        private bool disallowAuthenticationNameField;

        private bool disallowAuthenticationNameFieldSpecified;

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

        private bool sendPermanentLockoutNotificationField;

        private bool sendPermanentLockoutNotificationFieldSpecified;

        private string permanentLockoutNotifyEmailAddressField;

        private AuthenticationLockoutType endpointAuthenticationLockoutTypeField;

        private bool endpointAuthenticationLockoutTypeFieldSpecified;

        private int endpointTemporaryLockoutThresholdField;

        private bool endpointTemporaryLockoutThresholdFieldSpecified;

        private AuthenticationLockoutWaitAlgorithmType endpointWaitAlgorithmField;

        private bool endpointWaitAlgorithmFieldSpecified;

        private AuthenticationLockoutFixedWaitTimeMinutes endpointLockoutFixedMinutesField;

        private bool endpointLockoutFixedMinutesFieldSpecified;

        private int endpointPermanentLockoutThresholdField;

        private bool endpointPermanentLockoutThresholdFieldSpecified;

        private AuthenticationLockoutType trunkGroupAuthenticationLockoutTypeField;

        private bool trunkGroupAuthenticationLockoutTypeFieldSpecified;

        private int trunkGroupTemporaryLockoutThresholdField;

        private bool trunkGroupTemporaryLockoutThresholdFieldSpecified;

        private AuthenticationLockoutWaitAlgorithmType trunkGroupWaitAlgorithmField;

        private bool trunkGroupWaitAlgorithmFieldSpecified;

        private AuthenticationLockoutFixedWaitTimeMinutes trunkGroupLockoutFixedMinutesField;

        private bool trunkGroupLockoutFixedMinutesFieldSpecified;

        private int trunkGroupPermanentLockoutThresholdField;

        private bool trunkGroupPermanentLockoutThresholdFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }

        /// <remarks/>
        public bool useServiceProviderSettings
        {
            get
            {
                return this.useServiceProviderSettingsField;
            }
            set
            {
                this.useServiceProviderSettingsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useServiceProviderSettingsSpecified
        {
            get
            {
                return this.useServiceProviderSettingsFieldSpecified;
            }
            set
            {
                this.useServiceProviderSettingsFieldSpecified = value;
            }
        }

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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowAuthenticationNameSpecified
        {
            get
            {
                return this.disallowAuthenticationNameFieldSpecified;
            }
            set
            {
                this.disallowAuthenticationNameFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowOldPasswordSpecified
        {
            get
            {
                return this.disallowOldPasswordFieldSpecified;
            }
            set
            {
                this.disallowOldPasswordFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowReversedOldPasswordSpecified
        {
            get
            {
                return this.disallowReversedOldPasswordFieldSpecified;
            }
            set
            {
                this.disallowReversedOldPasswordFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinDigitsSpecified
        {
            get
            {
                return this.restrictMinDigitsFieldSpecified;
            }
            set
            {
                this.restrictMinDigitsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minDigitsSpecified
        {
            get
            {
                return this.minDigitsFieldSpecified;
            }
            set
            {
                this.minDigitsFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinUpperCaseLettersSpecified
        {
            get
            {
                return this.restrictMinUpperCaseLettersFieldSpecified;
            }
            set
            {
                this.restrictMinUpperCaseLettersFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minUpperCaseLettersSpecified
        {
            get
            {
                return this.minUpperCaseLettersFieldSpecified;
            }
            set
            {
                this.minUpperCaseLettersFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinLowerCaseLettersSpecified
        {
            get
            {
                return this.restrictMinLowerCaseLettersFieldSpecified;
            }
            set
            {
                this.restrictMinLowerCaseLettersFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minLowerCaseLettersSpecified
        {
            get
            {
                return this.minLowerCaseLettersFieldSpecified;
            }
            set
            {
                this.minLowerCaseLettersFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinNonAlphanumericCharactersSpecified
        {
            get
            {
                return this.restrictMinNonAlphanumericCharactersFieldSpecified;
            }
            set
            {
                this.restrictMinNonAlphanumericCharactersFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minNonAlphanumericCharactersSpecified
        {
            get
            {
                return this.minNonAlphanumericCharactersFieldSpecified;
            }
            set
            {
                this.minNonAlphanumericCharactersFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minLengthSpecified
        {
            get
            {
                return this.minLengthFieldSpecified;
            }
            set
            {
                this.minLengthFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendPermanentLockoutNotificationSpecified
        {
            get
            {
                return this.sendPermanentLockoutNotificationFieldSpecified;
            }
            set
            {
                this.sendPermanentLockoutNotificationFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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
        public AuthenticationLockoutType endpointAuthenticationLockoutType
        {
            get
            {
                return this.endpointAuthenticationLockoutTypeField;
            }
            set
            {
                this.endpointAuthenticationLockoutTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endpointAuthenticationLockoutTypeSpecified
        {
            get
            {
                return this.endpointAuthenticationLockoutTypeFieldSpecified;
            }
            set
            {
                this.endpointAuthenticationLockoutTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int endpointTemporaryLockoutThreshold
        {
            get
            {
                return this.endpointTemporaryLockoutThresholdField;
            }
            set
            {
                this.endpointTemporaryLockoutThresholdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endpointTemporaryLockoutThresholdSpecified
        {
            get
            {
                return this.endpointTemporaryLockoutThresholdFieldSpecified;
            }
            set
            {
                this.endpointTemporaryLockoutThresholdFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AuthenticationLockoutWaitAlgorithmType endpointWaitAlgorithm
        {
            get
            {
                return this.endpointWaitAlgorithmField;
            }
            set
            {
                this.endpointWaitAlgorithmField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endpointWaitAlgorithmSpecified
        {
            get
            {
                return this.endpointWaitAlgorithmFieldSpecified;
            }
            set
            {
                this.endpointWaitAlgorithmFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AuthenticationLockoutFixedWaitTimeMinutes endpointLockoutFixedMinutes
        {
            get
            {
                return this.endpointLockoutFixedMinutesField;
            }
            set
            {
                this.endpointLockoutFixedMinutesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endpointLockoutFixedMinutesSpecified
        {
            get
            {
                return this.endpointLockoutFixedMinutesFieldSpecified;
            }
            set
            {
                this.endpointLockoutFixedMinutesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int endpointPermanentLockoutThreshold
        {
            get
            {
                return this.endpointPermanentLockoutThresholdField;
            }
            set
            {
                this.endpointPermanentLockoutThresholdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endpointPermanentLockoutThresholdSpecified
        {
            get
            {
                return this.endpointPermanentLockoutThresholdFieldSpecified;
            }
            set
            {
                this.endpointPermanentLockoutThresholdFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AuthenticationLockoutType trunkGroupAuthenticationLockoutType
        {
            get
            {
                return this.trunkGroupAuthenticationLockoutTypeField;
            }
            set
            {
                this.trunkGroupAuthenticationLockoutTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trunkGroupAuthenticationLockoutTypeSpecified
        {
            get
            {
                return this.trunkGroupAuthenticationLockoutTypeFieldSpecified;
            }
            set
            {
                this.trunkGroupAuthenticationLockoutTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int trunkGroupTemporaryLockoutThreshold
        {
            get
            {
                return this.trunkGroupTemporaryLockoutThresholdField;
            }
            set
            {
                this.trunkGroupTemporaryLockoutThresholdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trunkGroupTemporaryLockoutThresholdSpecified
        {
            get
            {
                return this.trunkGroupTemporaryLockoutThresholdFieldSpecified;
            }
            set
            {
                this.trunkGroupTemporaryLockoutThresholdFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AuthenticationLockoutWaitAlgorithmType trunkGroupWaitAlgorithm
        {
            get
            {
                return this.trunkGroupWaitAlgorithmField;
            }
            set
            {
                this.trunkGroupWaitAlgorithmField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trunkGroupWaitAlgorithmSpecified
        {
            get
            {
                return this.trunkGroupWaitAlgorithmFieldSpecified;
            }
            set
            {
                this.trunkGroupWaitAlgorithmFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AuthenticationLockoutFixedWaitTimeMinutes trunkGroupLockoutFixedMinutes
        {
            get
            {
                return this.trunkGroupLockoutFixedMinutesField;
            }
            set
            {
                this.trunkGroupLockoutFixedMinutesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trunkGroupLockoutFixedMinutesSpecified
        {
            get
            {
                return this.trunkGroupLockoutFixedMinutesFieldSpecified;
            }
            set
            {
                this.trunkGroupLockoutFixedMinutesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int trunkGroupPermanentLockoutThreshold
        {
            get
            {
                return this.trunkGroupPermanentLockoutThresholdField;
            }
            set
            {
                this.trunkGroupPermanentLockoutThresholdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool trunkGroupPermanentLockoutThresholdSpecified
        {
            get
            {
                return this.trunkGroupPermanentLockoutThresholdFieldSpecified;
            }
            set
            {
                this.trunkGroupPermanentLockoutThresholdFieldSpecified = value;
            }
        }
    }
}
