using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// The response to the ServiceProviderAdministratorPasswordRulesGetRequest.
    /// Replaced by: AdministratorPasswordPolicyGetPolicyResponse21.
    /// Contains the password rules for a service provider administrator.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderAdministratorPasswordRulesGetResponse : OCIDataResponse
    {
        private object[] itemsField;

        private ItemsChoiceType30[] itemsElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("allowWebAddExternalAuthenticationUsers", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("disallowOldPassword", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("disallowPreviousPasswords", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("disallowReversedOldPassword", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("disallowUserId", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("loginDisabledNotifyEmailAddress", typeof(string), DataType = "token")]
        [System.Xml.Serialization.XmlElementAttribute("maxFailedLoginAttempts", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("minDigits", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("minLength", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("minLowerCaseLetters", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("minNonAlphanumericCharacters", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("minUpperCaseLetters", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("numberOfPreviousPasswords", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("passwordExpiresDays", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("restrictMinDigits", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("restrictMinLowerCaseLetters", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("restrictMinNonAlphanumericCharacters", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("restrictMinUpperCaseLetters", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("sendLoginDisabledNotifyEmail", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("useExternalAuthentication", typeof(bool))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType30[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }
    }
}
