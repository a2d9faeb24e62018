using BroadWorksSchema.Release.R21_0.OCI;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	/// <summary>
	/// The request is used to get the service provider portal passcode rules.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class ServiceProviderPortalPasscodeRulesGetRequest19 : OCIRequest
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
