namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.6.1055.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SystemPasswordRulesGetResponse16 : OCIDataResponse
    {
        /// <remarks/>
        public SystemPasswordRulesApplyTo rulesApplyTo { get; set; }

        /// <remarks/>
        public bool allowWebAddExternalAuthenticationUsers { get; set; }

        /// <remarks/>
        public bool disallowUserId { get; set; }

        /// <remarks/>
        public bool disallowOldPassword { get; set; }

        /// <remarks/>
        public bool disallowReversedOldPassword { get; set; }

        /// <remarks/>
        public bool restrictMinDigits { get; set; }

        /// <remarks/>
        public int minDigits { get; set; }

        /// <remarks/>
        public bool restrictMinUpperCaseLetters { get; set; }

        /// <remarks/>
        public int minUpperCaseLetters { get; set; }

        /// <remarks/>
        public bool restrictMinLowerCaseLetters { get; set; }

        /// <remarks/>
        public int minLowerCaseLetters { get; set; }

        /// <remarks/>
        public bool restrictMinNonAlphanumericCharacters { get; set; }

        /// <remarks/>
        public int minNonAlphanumericCharacters { get; set; }

        /// <remarks/>
        public int minLength { get; set; }

        /// <remarks/>
        public int maxFailedLoginAttempts { get; set; }

        /// <remarks/>
        public int passwordExpiresDays { get; set; }

        /// <remarks/>
        public bool sendLoginDisabledNotifyEmail { get; set; }

        private string loginDisabledNotifyEmailAddressField;

        /// <remarks/>
        [XmlElementAttribute(DataType = "token")]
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

        /// <remarks/>
        public bool disallowRulesModification { get; set; }

        /// <remarks/>
        public bool disallowPreviousPasswords { get; set; }

        /// <remarks/>
        public int numberOfPreviousPasswords { get; set; }
    }
}
