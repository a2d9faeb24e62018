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
	public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18DisableMessageDepositMenuKeys
	{
		private string disconnectAfterGreetingField;

		private string forwardAfterGreetingField;

		private string changeForwardingDestinationField;

		private string returnToPreviousMenuField;

		private string repeatMenuField;

		[XmlElement(DataType = "token")]
		public string disconnectAfterGreeting
		{
			get
			{
				return disconnectAfterGreetingField;
			}
			set
			{
				disconnectAfterGreetingField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string forwardAfterGreeting
		{
			get
			{
				return forwardAfterGreetingField;
			}
			set
			{
				forwardAfterGreetingField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string changeForwardingDestination
		{
			get
			{
				return changeForwardingDestinationField;
			}
			set
			{
				changeForwardingDestinationField = value;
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
