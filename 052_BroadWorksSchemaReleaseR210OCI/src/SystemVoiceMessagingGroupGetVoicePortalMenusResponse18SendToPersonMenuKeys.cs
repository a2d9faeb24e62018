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
	public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18SendToPersonMenuKeys
	{
		private string confirmSendingMessageField;

		private string cancelSendingMessageField;

		private string finishEnteringNumberWhereToSendMessageToField;

		private string finishForwardingOrSendingMessageField;

		[XmlElement(DataType = "token")]
		public string confirmSendingMessage
		{
			get
			{
				return confirmSendingMessageField;
			}
			set
			{
				confirmSendingMessageField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string cancelSendingMessage
		{
			get
			{
				return cancelSendingMessageField;
			}
			set
			{
				cancelSendingMessageField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string finishEnteringNumberWhereToSendMessageTo
		{
			get
			{
				return finishEnteringNumberWhereToSendMessageToField;
			}
			set
			{
				finishEnteringNumberWhereToSendMessageToField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string finishForwardingOrSendingMessage
		{
			get
			{
				return finishForwardingOrSendingMessageField;
			}
			set
			{
				finishForwardingOrSendingMessageField = value;
			}
		}
	}
}
