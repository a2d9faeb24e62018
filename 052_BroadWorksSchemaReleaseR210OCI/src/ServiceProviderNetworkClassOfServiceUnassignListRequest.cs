using BroadWorksSchema.Release.R21_0.OCI;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	/// <summary>
	/// The request is used to remove a list of network class of service names from a service provider.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class ServiceProviderNetworkClassOfServiceUnassignListRequest : OCIRequest
	{

		private string serviceProviderIdField;

		private string[] networkClassOfServiceField;

		private string defaultNetworkClassOfServiceField;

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
		[System.Xml.Serialization.XmlElementAttribute("networkClassOfService", DataType = "token")]
		public string[] networkClassOfService
		{
			get
			{
				return this.networkClassOfServiceField;
			}
			set
			{
				this.networkClassOfServiceField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string defaultNetworkClassOfService
		{
			get
			{
				return this.defaultNetworkClassOfServiceField;
			}
			set
			{
				this.defaultNetworkClassOfServiceField = value;
			}
		}
	}
}
