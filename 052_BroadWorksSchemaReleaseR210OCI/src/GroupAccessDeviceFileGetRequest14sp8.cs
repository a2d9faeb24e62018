using System;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupAccessDeviceFileGetRequest14sp8 : OCIRequest
	{
		
		private string serviceProviderIdField;
		
		private string groupIdField;
		
		private string deviceNameField;
		
		private string fileFormatField;

		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string serviceProviderId
		{
			get {
				return this.serviceProviderIdField;
			}
			set {
				this.serviceProviderIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string groupId
		{
			get {
				return this.groupIdField;
			}
			set {
				this.groupIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string deviceName
		{
			get {
				return this.deviceNameField;
			}
			set {
				this.deviceNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string fileFormat
		{
			get {
				return this.fileFormatField;
			}
			set {
				this.fileFormatField = value;
			}
		}
	}
}
