using BroadWorksSchema.Release.R21_0.OCI;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	/// <summary>
	/// The request is used to modify service provider password rules.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class ServiceProviderPasswordRulesModifyRequest14sp3 : OCIRequest
	{

		private string serviceProviderIdField;

		private ServiceProviderPasswordRulesApplyTo rulesApplyToField;

		private bool rulesApplyToFieldSpecified;

		private bool allowWebAddExternalAuthenticationUsersField;

		private bool allowWebAddExternalAuthenticationUsersFieldSpecified;

		private bool disallowUserIdField;

		private bool disallowUserIdFieldSpecified;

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

		private int maxFailedLoginAttemptsField;

		private bool maxFailedLoginAttemptsFieldSpecified;

		private int passwordExpiresDaysField;

		private bool passwordExpiresDaysFieldSpecified;

		private bool sendLoginDisabledNotifyEmailField;

		private bool sendLoginDisabledNotifyEmailFieldSpecified;

		private string loginDisabledNotifyEmailAddressField;

		private bool disallowPreviousPasswordsField;

		private bool disallowPreviousPasswordsFieldSpecified;

		private int numberOfPreviousPasswordsField;

		private bool numberOfPreviousPasswordsFieldSpecified;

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
		public ServiceProviderPasswordRulesApplyTo rulesApplyTo
		{
			get
			{
				return this.rulesApplyToField;
			}
			set
			{
				this.rulesApplyToField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool rulesApplyToSpecified
		{
			get
			{
				return this.rulesApplyToFieldSpecified;
			}
			set
			{
				this.rulesApplyToFieldSpecified = value;
			}
		}

		/// <remarks/>
		public bool allowWebAddExternalAuthenticationUsers
		{
			get
			{
				return this.allowWebAddExternalAuthenticationUsersField;
			}
			set
			{
				this.allowWebAddExternalAuthenticationUsersField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool allowWebAddExternalAuthenticationUsersSpecified
		{
			get
			{
				return this.allowWebAddExternalAuthenticationUsersFieldSpecified;
			}
			set
			{
				this.allowWebAddExternalAuthenticationUsersFieldSpecified = value;
			}
		}

		/// <remarks/>
		public bool disallowUserId
		{
			get
			{
				return this.disallowUserIdField;
			}
			set
			{
				this.disallowUserIdField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowUserIdSpecified
		{
			get
			{
				return this.disallowUserIdFieldSpecified;
			}
			set
			{
				this.disallowUserIdFieldSpecified = value;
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

		/// <remarks/>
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

		/// <remarks/>
		public int passwordExpiresDays
		{
			get
			{
				return this.passwordExpiresDaysField;
			}
			set
			{
				this.passwordExpiresDaysField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool passwordExpiresDaysSpecified
		{
			get
			{
				return this.passwordExpiresDaysFieldSpecified;
			}
			set
			{
				this.passwordExpiresDaysFieldSpecified = value;
			}
		}

		/// <remarks/>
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

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool sendLoginDisabledNotifyEmailSpecified
		{
			get
			{
				return this.sendLoginDisabledNotifyEmailFieldSpecified;
			}
			set
			{
				this.sendLoginDisabledNotifyEmailFieldSpecified = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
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
		public bool disallowPreviousPasswords
		{
			get
			{
				return this.disallowPreviousPasswordsField;
			}
			set
			{
				this.disallowPreviousPasswordsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowPreviousPasswordsSpecified
		{
			get
			{
				return this.disallowPreviousPasswordsFieldSpecified;
			}
			set
			{
				this.disallowPreviousPasswordsFieldSpecified = value;
			}
		}

		/// <remarks/>
		public int numberOfPreviousPasswords
		{
			get
			{
				return this.numberOfPreviousPasswordsField;
			}
			set
			{
				this.numberOfPreviousPasswordsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool numberOfPreviousPasswordsSpecified
		{
			get
			{
				return this.numberOfPreviousPasswordsFieldSpecified;
			}
			set
			{
				this.numberOfPreviousPasswordsFieldSpecified = value;
			}
		}
	}
}
