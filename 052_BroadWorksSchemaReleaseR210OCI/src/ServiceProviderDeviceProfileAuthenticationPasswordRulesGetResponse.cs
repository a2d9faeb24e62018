#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderDeviceProfileAuthenticationPasswordRulesGetResponse : OCIDataResponse {
        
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
        
        private AuthenticationLockoutType deviceProfileAuthenticationLockoutTypeField;
        
        private int deviceProfileTemporaryLockoutThresholdField;
        
        private AuthenticationLockoutWaitAlgorithmType deviceProfileWaitAlgorithmField;
        
        private AuthenticationLockoutFixedWaitTimeMinutes deviceProfileLockoutFixedMinutesField;
        
        private int deviceProfilePermanentLockoutThresholdField;
        
        public bool useServiceProviderSettings {
            get {
                return this.useServiceProviderSettingsField;
            }
            set {
                this.useServiceProviderSettingsField = value;
            }
        }
        
        public bool disallowAuthenticationName {
            get {
                return this.disallowAuthenticationNameField;
            }
            set {
                this.disallowAuthenticationNameField = value;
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
        
        public bool sendPermanentLockoutNotification {
            get {
                return this.sendPermanentLockoutNotificationField;
            }
            set {
                this.sendPermanentLockoutNotificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string permanentLockoutNotifyEmailAddress {
            get {
                return this.permanentLockoutNotifyEmailAddressField;
            }
            set {
                this.permanentLockoutNotifyEmailAddressField = value;
            }
        }
        
        public AuthenticationLockoutType deviceProfileAuthenticationLockoutType {
            get {
                return this.deviceProfileAuthenticationLockoutTypeField;
            }
            set {
                this.deviceProfileAuthenticationLockoutTypeField = value;
            }
        }
        
        public int deviceProfileTemporaryLockoutThreshold {
            get {
                return this.deviceProfileTemporaryLockoutThresholdField;
            }
            set {
                this.deviceProfileTemporaryLockoutThresholdField = value;
            }
        }
        
        public AuthenticationLockoutWaitAlgorithmType deviceProfileWaitAlgorithm {
            get {
                return this.deviceProfileWaitAlgorithmField;
            }
            set {
                this.deviceProfileWaitAlgorithmField = value;
            }
        }
        
        public AuthenticationLockoutFixedWaitTimeMinutes deviceProfileLockoutFixedMinutes {
            get {
                return this.deviceProfileLockoutFixedMinutesField;
            }
            set {
                this.deviceProfileLockoutFixedMinutesField = value;
            }
        }
        
        public int deviceProfilePermanentLockoutThreshold {
            get {
                return this.deviceProfilePermanentLockoutThresholdField;
            }
            set {
                this.deviceProfilePermanentLockoutThresholdField = value;
            }
        }
    }
}

#pragma warning restore 1591
