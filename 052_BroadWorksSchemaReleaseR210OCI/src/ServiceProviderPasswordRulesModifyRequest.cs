using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderPasswordRulesModifyRequest : OCIRequest
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceProviderId
        {
            get;
            set;
        }

        /// <remarks/>
        public ServiceProviderPasswordRulesApplyTo rulesApplyTo
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rulesApplyToSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public bool allowWebAddExternalAuthenticationUsers
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowWebAddExternalAuthenticationUsersSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public bool disallowUserId
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowUserIdSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public bool disallowOldPassword
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowOldPasswordSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public bool disallowReversedOldPassword
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowReversedOldPasswordSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public bool restrictMinDigits
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinDigitsSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public int minDigits
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minDigitsSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public bool restrictMinUpperCaseLetters
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinUpperCaseLettersSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public int minUpperCaseLetters
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minUpperCaseLettersSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public bool restrictMinLowerCaseLetters
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinLowerCaseLettersSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public int minLowerCaseLetters
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minLowerCaseLettersSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public bool restrictMinNonAlphanumericCharacters
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictMinNonAlphanumericCharactersSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public int minNonAlphanumericCharacters
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minNonAlphanumericCharactersSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public int minLength
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minLengthSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public int maxFailedLoginAttempts
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFailedLoginAttemptsSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public int passwordExpiresDays
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool passwordExpiresDaysSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        public bool sendLoginDisabledNotifyEmail
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendLoginDisabledNotifyEmailSpecified
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string loginDisabledNotifyEmailAddress
        {
            get;
            set;
        }

        /// <remarks/>
        public bool disallowRulesModification
        {
            get;
            set;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowRulesModificationSpecified
        {
            get;
            set;
        }
    }
}
