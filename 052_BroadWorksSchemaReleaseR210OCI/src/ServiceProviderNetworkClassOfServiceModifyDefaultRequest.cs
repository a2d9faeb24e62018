using BroadWorksSchema.Release.R21_0.OCI;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	/// <summary>
	/// The request is used to modify a service provider's default network class of service.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class ServiceProviderNetworkClassOfServiceModifyDefaultRequest : OCIRequest
	{

		private string serviceProviderIdField;

		private string networkClassOfServiceField;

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
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string networkClassOfService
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
	}
}
