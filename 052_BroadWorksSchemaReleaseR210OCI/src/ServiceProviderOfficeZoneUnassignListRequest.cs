using BroadWorksSchema.Release.R21_0.OCI;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	/// <summary>
	/// The request is used to remove a list of office zone names from a service provider.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class ServiceProviderOfficeZoneUnassignListRequest : OCIRequest
	{

		private string serviceProviderIdField;

		private string[] officeZoneNameField;

		private string defaultOfficeZoneNameField;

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
		[System.Xml.Serialization.XmlElementAttribute("officeZoneName", DataType = "token")]
		public string[] officeZoneName
		{
			get
			{
				return this.officeZoneNameField;
			}
			set
			{
				this.officeZoneNameField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string defaultOfficeZoneName
		{
			get
			{
				return this.defaultOfficeZoneNameField;
			}
			set
			{
				this.defaultOfficeZoneNameField = value;
			}
		}
	}
}
