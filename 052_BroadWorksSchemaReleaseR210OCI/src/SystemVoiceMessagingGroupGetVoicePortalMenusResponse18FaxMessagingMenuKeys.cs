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
	public class SystemVoiceMessagingGroupGetVoicePortalMenusResponse18FaxMessagingMenuKeys
	{
		private string saveFaxMessageAndSkipToNextField;

		private string previousFaxMessageField;

		private string playEnvelopeField;

		private string nextFaxMessageField;

		private string deleteFaxMessageField;

		private string printFaxMessageField;

		private string returnToPreviousMenuField;

		[XmlElement(DataType = "token")]
		public string saveFaxMessageAndSkipToNext
		{
			get
			{
				return saveFaxMessageAndSkipToNextField;
			}
			set
			{
				saveFaxMessageAndSkipToNextField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string previousFaxMessage
		{
			get
			{
				return previousFaxMessageField;
			}
			set
			{
				previousFaxMessageField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string playEnvelope
		{
			get
			{
				return playEnvelopeField;
			}
			set
			{
				playEnvelopeField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string nextFaxMessage
		{
			get
			{
				return nextFaxMessageField;
			}
			set
			{
				nextFaxMessageField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string deleteFaxMessage
		{
			get
			{
				return deleteFaxMessageField;
			}
			set
			{
				deleteFaxMessageField = value;
			}
		}

		[XmlElement(DataType = "token")]
		public string printFaxMessage
		{
			get
			{
				return printFaxMessageField;
			}
			set
			{
				printFaxMessageField = value;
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
	}
}
