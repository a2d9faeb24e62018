using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	[Serializable]
	[GeneratedCode("xsd", "4.6.1055.0")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[XmlType(AnonymousType = true)]
	public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18MessageDepositMenuKeys
	{
		private string enableMessageDepositField;

		private string disableMessageDepositField;

		private string listenToMessageDepositStatusField;

		private string returnToPreviousMenuField;

		private string repeatMenuField;

		[XmlElement(DataType = "token")]
		public string enableMessageDeposit
		{
			get
			{
				return enableMessageDepositField;
			}
			set
			{
				enableMessageDepositField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string disableMessageDeposit
		{
			get
			{
				return disableMessageDepositField;
			}
			set
			{
				disableMessageDepositField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string listenToMessageDepositStatus
		{
			get
			{
				return listenToMessageDepositStatusField;
			}
			set
			{
				listenToMessageDepositStatusField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string returnToPreviousMenu
		{
			get
			{
				return returnToPreviousMenuField;
			}
			set
			{
				returnToPreviousMenuField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string repeatMenu
		{
			get
			{
				return repeatMenuField;
			}
			set
			{
				repeatMenuField = value;
			}
		}
	}
}
