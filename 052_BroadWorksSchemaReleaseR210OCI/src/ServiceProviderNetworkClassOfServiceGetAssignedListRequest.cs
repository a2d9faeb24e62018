using BroadWorksSchema.Release.R21_0.OCI;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	/// <summary>
	/// The request is used to get the list of network class of services assigned to the given service provider.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class ServiceProviderNetworkClassOfServiceGetAssignedListRequest : OCIRequest
	{

		private string serviceProviderIdField;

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
	}
}
