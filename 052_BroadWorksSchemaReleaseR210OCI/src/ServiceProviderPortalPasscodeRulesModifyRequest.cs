using BroadWorksSchema.Release.R21_0.OCI;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	/// <summary>
	/// The request is used to modify service provider portal passcode rules.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class ServiceProviderPortalPasscodeRulesModifyRequest : OCIRequest
	{

		private string serviceProviderIdField;

		private bool disallowRepeatedDigitsField;

		private bool disallowRepeatedDigitsFieldSpecified;

		private int numberOfRepeatedDigitsField;

		private bool numberOfRepeatedDigitsFieldSpecified;

		private bool disallowRepeatedPatternsField;

		private bool disallowRepeatedPatternsFieldSpecified;

		private bool disallowContiguousSequencesField;

		private bool disallowContiguousSequencesFieldSpecified;

		private int numberOfAscendingDigitsField;

		private bool numberOfAscendingDigitsFieldSpecified;

		private int numberOfDescendingDigitsField;

		private bool numberOfDescendingDigitsFieldSpecified;

		private bool disallowUserNumberField;

		private bool disallowUserNumberFieldSpecified;

		private bool disallowReversedUserNumberField;

		private bool disallowReversedUserNumberFieldSpecified;

		private bool disallowOldPasscodeField;

		private bool disallowOldPasscodeFieldSpecified;

		private int numberOfPreviousPasscodesField;

		private bool numberOfPreviousPasscodesFieldSpecified;

		private bool disallowReversedOldPasscodeField;

		private bool disallowReversedOldPasscodeFieldSpecified;

		private int minCodeLengthField;

		private bool minCodeLengthFieldSpecified;

		private int maxCodeLengthField;

		private bool maxCodeLengthFieldSpecified;

		private bool disableLoginAfterMaxFailedLoginAttemptsField;

		private bool disableLoginAfterMaxFailedLoginAttemptsFieldSpecified;

		private int maxFailedLoginAttemptsField;

		private bool maxFailedLoginAttemptsFieldSpecified;

		private bool expirePasswordField;

		private bool expirePasswordFieldSpecified;

		private int passcodeExpiresDaysField;

		private bool passcodeExpiresDaysFieldSpecified;

		private bool sendLoginDisabledNotifyEmailField;

		private bool sendLoginDisabledNotifyEmailFieldSpecified;

		private string loginDisabledNotifyEmailAddressField;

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

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowRepeatedDigitsSpecified
		{
			get
			{
				return this.disallowRepeatedDigitsFieldSpecified;
			}
			set
			{
				this.disallowRepeatedDigitsFieldSpecified = value;
			}
		}

		/// <remarks/>
		public int numberOfRepeatedDigits
		{
			get
			{
				return this.numberOfRepeatedDigitsField;
			}
			set
			{
				this.numberOfRepeatedDigitsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool numberOfRepeatedDigitsSpecified
		{
			get
			{
				return this.numberOfRepeatedDigitsFieldSpecified;
			}
			set
			{
				this.numberOfRepeatedDigitsFieldSpecified = value;
			}
		}

		/// <remarks/>
		public bool disallowRepeatedPatterns
		{
			get
			{
				return this.disallowRepeatedPatternsField;
			}
			set
			{
				this.disallowRepeatedPatternsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowRepeatedPatternsSpecified
		{
			get
			{
				return this.disallowRepeatedPatternsFieldSpecified;
			}
			set
			{
				this.disallowRepeatedPatternsFieldSpecified = value;
			}
		}

		/// <remarks/>
		public bool disallowContiguousSequences
		{
			get
			{
				return this.disallowContiguousSequencesField;
			}
			set
			{
				this.disallowContiguousSequencesField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowContiguousSequencesSpecified
		{
			get
			{
				return this.disallowContiguousSequencesFieldSpecified;
			}
			set
			{
				this.disallowContiguousSequencesFieldSpecified = value;
			}
		}

		/// <remarks/>
		public int numberOfAscendingDigits
		{
			get
			{
				return this.numberOfAscendingDigitsField;
			}
			set
			{
				this.numberOfAscendingDigitsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool numberOfAscendingDigitsSpecified
		{
			get
			{
				return this.numberOfAscendingDigitsFieldSpecified;
			}
			set
			{
				this.numberOfAscendingDigitsFieldSpecified = value;
			}
		}

		/// <remarks/>
		public int numberOfDescendingDigits
		{
			get
			{
				return this.numberOfDescendingDigitsField;
			}
			set
			{
				this.numberOfDescendingDigitsField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool numberOfDescendingDigitsSpecified
		{
			get
			{
				return this.numberOfDescendingDigitsFieldSpecified;
			}
			set
			{
				this.numberOfDescendingDigitsFieldSpecified = value;
			}
		}

		/// <remarks/>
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

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowUserNumberSpecified
		{
			get
			{
				return this.disallowUserNumberFieldSpecified;
			}
			set
			{
				this.disallowUserNumberFieldSpecified = value;
			}
		}

		/// <remarks/>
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

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowReversedUserNumberSpecified
		{
			get
			{
				return this.disallowReversedUserNumberFieldSpecified;
			}
			set
			{
				this.disallowReversedUserNumberFieldSpecified = value;
			}
		}

		/// <remarks/>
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

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowOldPasscodeSpecified
		{
			get
			{
				return this.disallowOldPasscodeFieldSpecified;
			}
			set
			{
				this.disallowOldPasscodeFieldSpecified = value;
			}
		}

		/// <remarks/>
		public int numberOfPreviousPasscodes
		{
			get
			{
				return this.numberOfPreviousPasscodesField;
			}
			set
			{
				this.numberOfPreviousPasscodesField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool numberOfPreviousPasscodesSpecified
		{
			get
			{
				return this.numberOfPreviousPasscodesFieldSpecified;
			}
			set
			{
				this.numberOfPreviousPasscodesFieldSpecified = value;
			}
		}

		/// <remarks/>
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

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disallowReversedOldPasscodeSpecified
		{
			get
			{
				return this.disallowReversedOldPasscodeFieldSpecified;
			}
			set
			{
				this.disallowReversedOldPasscodeFieldSpecified = value;
			}
		}

		/// <remarks/>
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

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool minCodeLengthSpecified
		{
			get
			{
				return this.minCodeLengthFieldSpecified;
			}
			set
			{
				this.minCodeLengthFieldSpecified = value;
			}
		}

		/// <remarks/>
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

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool maxCodeLengthSpecified
		{
			get
			{
				return this.maxCodeLengthFieldSpecified;
			}
			set
			{
				this.maxCodeLengthFieldSpecified = value;
			}
		}

		/// <remarks/>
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

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool disableLoginAfterMaxFailedLoginAttemptsSpecified
		{
			get
			{
				return this.disableLoginAfterMaxFailedLoginAttemptsFieldSpecified;
			}
			set
			{
				this.disableLoginAfterMaxFailedLoginAttemptsFieldSpecified = value;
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

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool expirePasswordSpecified
		{
			get
			{
				return this.expirePasswordFieldSpecified;
			}
			set
			{
				this.expirePasswordFieldSpecified = value;
			}
		}

		/// <remarks/>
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

		/// <remarks/>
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
	}
}
