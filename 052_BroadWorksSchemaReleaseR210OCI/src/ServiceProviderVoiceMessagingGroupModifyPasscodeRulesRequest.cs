using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderVoiceMessagingGroupModifyPasscodeRulesRequest : OCIRequest
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string serviceProviderId { get; set; }

        /// <remarks/>
        public bool disallowRepeatedDigits { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowRepeatedDigitsSpecified { get; set; }

        /// <remarks/>
        public bool disallowUserNumber { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowUserNumberSpecified { get; set; }

        /// <remarks/>
        public bool disallowReversedUserNumber { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowReversedUserNumberSpecified { get; set; }

        /// <remarks/>
        public bool disallowOldPasscode { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowOldPasscodeSpecified { get; set; }

        /// <remarks/>
        public bool disallowReversedOldPasscode { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disallowReversedOldPasscodeSpecified { get; set; }

        /// <remarks/>
        public int minCodeLength { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minCodeLengthSpecified { get; set; }

        /// <remarks/>
        public int maxCodeLength { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCodeLengthSpecified { get; set; }

        /// <remarks/>
        public bool disableLoginAfterMaxFailedLoginAttempts { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableLoginAfterMaxFailedLoginAttemptsSpecified { get; set; }

        /// <remarks/>
        public int maxFailedLoginAttempts { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFailedLoginAttemptsSpecified { get; set; }

        /// <remarks/>
        public bool expirePassword { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expirePasswordSpecified { get; set; }

        /// <remarks/>
        public int passcodeExpiresDays { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool passcodeExpiresDaysSpecified { get; set; }

        /// <remarks/>
        public bool sendLoginDisabledNotifyEmail { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendLoginDisabledNotifyEmailSpecified { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string loginDisabledNotifyEmailAddress { get; set; }
    }
}
