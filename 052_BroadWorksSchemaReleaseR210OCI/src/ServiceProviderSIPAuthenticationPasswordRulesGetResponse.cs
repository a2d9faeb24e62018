namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderSIPAuthenticationPasswordRulesGetResponse : OCIDataResponse {
        private bool useServiceProviderSettingsField;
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
        private AuthenticationLockoutType endpointAuthenticationLockoutTypeField;
        private int endpointTemporaryLockoutThresholdField;
        private AuthenticationLockoutWaitAlgorithmType endpointWaitAlgorithmField;
        private AuthenticationLockoutFixedWaitTimeMinutes endpointLockoutFixedMinutesField;
        private int endpointPermanentLockoutThresholdField;
        private int trunkGroupTemporaryLockoutThresholdField;
        private AuthenticationLockoutType trunkGroupAuthenticationLockoutTypeField;
        private AuthenticationLockoutWaitAlgorithmType trunkGroupWaitAlgorithmField;
        private AuthenticationLockoutFixedWaitTimeMinutes trunkGroupLockoutFixedMinutesField;
        private int trunkGroupPermanentLockoutThresholdField;
        /// <remarks/>
        public bool useServiceProviderSettings {
            get {
                return this.useServiceProviderSettingsField;
            }
            set {
                this.useServiceProviderSettingsField = value;
            }
        }
        
        /// <remarks/>
        public bool disallowAuthenticationName {
            get {
                return this.disallowAuthenticationNameField;
            }
            set {
                this.disallowAuthenticationNameField = value;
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
        public bool sendPermanentLockoutNotification {
            get {
                return this.sendPermanentLockoutNotificationField;
            }
            set {
                this.sendPermanentLockoutNotificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string permanentLockoutNotifyEmailAddress {
            get {
                return this.permanentLockoutNotifyEmailAddressField;
            }
            set {
                this.permanentLockoutNotifyEmailAddressField = value;
            }
        }
        
        /// <remarks/>
        public AuthenticationLockoutType endpointAuthenticationLockoutType {
            get {
                return this.endpointAuthenticationLockoutTypeField;
            }
            set {
                this.endpointAuthenticationLockoutTypeField = value;
            }
        }
        
        /// <remarks/>
        public int endpointTemporaryLockoutThreshold {
            get {
                return this.endpointTemporaryLockoutThresholdField;
            }
            set {
                this.endpointTemporaryLockoutThresholdField = value;
            }
        }
        
        /// <remarks/>
        public AuthenticationLockoutWaitAlgorithmType endpointWaitAlgorithm {
            get {
                return this.endpointWaitAlgorithmField;
            }
            set {
                this.endpointWaitAlgorithmField = value;
            }
        }
        
        /// <remarks/>
        public AuthenticationLockoutFixedWaitTimeMinutes endpointLockoutFixedMinutes {
            get {
                return this.endpointLockoutFixedMinutesField;
            }
            set {
                this.endpointLockoutFixedMinutesField = value;
            }
        }
        
        /// <remarks/>
        public int endpointPermanentLockoutThreshold {
            get {
                return this.endpointPermanentLockoutThresholdField;
            }
            set {
                this.endpointPermanentLockoutThresholdField = value;
            }
        }
        
        /// <remarks/>
        public int trunkGroupTemporaryLockoutThreshold {
            get {
                return this.trunkGroupTemporaryLockoutThresholdField;
            }
            set {
                this.trunkGroupTemporaryLockoutThresholdField = value;
            }
        }
        
        /// <remarks/>
        public AuthenticationLockoutType trunkGroupAuthenticationLockoutType {
            get {
                return this.trunkGroupAuthenticationLockoutTypeField;
            }
            set {
                this.trunkGroupAuthenticationLockoutTypeField = value;
            }
        }
        
        /// <remarks/>
        public AuthenticationLockoutWaitAlgorithmType trunkGroupWaitAlgorithm {
            get {
                return this.trunkGroupWaitAlgorithmField;
            }
            set {
                this.trunkGroupWaitAlgorithmField = value;
            }
        }
        
        /// <remarks/>
        public AuthenticationLockoutFixedWaitTimeMinutes trunkGroupLockoutFixedMinutes {
            get {
                return this.trunkGroupLockoutFixedMinutesField;
            }
            set {
                this.trunkGroupLockoutFixedMinutesField = value;
            }
        }
        
        /// <remarks/>
        public int trunkGroupPermanentLockoutThreshold {
            get {
                return this.trunkGroupPermanentLockoutThresholdField;
            }
            set {
                this.trunkGroupPermanentLockoutThresholdField = value;
            }
        }
    }
}
