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
	public class SystemThirdPartyIMPGetResponse : OCIDataResponse
	{
		private string serviceNetAddressField;

		private int servicePortField;

		private bool servicePortFieldSpecified;

		[XmlElement(DataType = "token")]
		public string serviceNetAddress
		{
			get
			{
				return serviceNetAddressField;
			}
			set
			{
				serviceNetAddressField = value;
			}
		}

		public int servicePort
		{
			get
			{
				return servicePortField;
			}
			set
			{
				servicePortField = value;
			}
		}

		[XmlIgnore]
		public bool servicePortSpecified
		{
			get
			{
				return servicePortFieldSpecified;
			}
			set
			{
				servicePortFieldSpecified = value;
			}
		}
	}
}
