using BroadWorksSchema.Release.R21_0.OCI;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	/// <summary>
	/// The request is used to get the list of groups assigned to the given service provider office zone.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class ServiceProviderOfficeZoneGetAssignedGroupListRequest : OCIRequest
	{

		private string serviceProviderIdField;

		private string officeZoneNameField;

		private int responseSizeLimitField;

		private bool responseSizeLimitFieldSpecified;

		private SearchCriteriaGroupId[] searchCriteriaGroupIdField;

		private SearchCriteriaGroupName[] searchCriteriaGroupNameField;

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
		public string officeZoneName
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
		public int responseSizeLimit
		{
			get
			{
				return this.responseSizeLimitField;
			}
			set
			{
				this.responseSizeLimitField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool responseSizeLimitSpecified
		{
			get
			{
				return this.responseSizeLimitFieldSpecified;
			}
			set
			{
				this.responseSizeLimitFieldSpecified = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupId")]
		public SearchCriteriaGroupId[] searchCriteriaGroupId
		{
			get
			{
				return this.searchCriteriaGroupIdField;
			}
			set
			{
				this.searchCriteriaGroupIdField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupName")]
		public SearchCriteriaGroupName[] searchCriteriaGroupName
		{
			get
			{
				return this.searchCriteriaGroupNameField;
			}
			set
			{
				this.searchCriteriaGroupNameField = value;
			}
		}
	}
}
