using System;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupCallCenterGetAnnouncementRequest16 : OCIRequest
	{
		
		private string serviceUserIdField;

		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string serviceUserId
		{
			get {
				return this.serviceUserIdField;
			}
			set {
				this.serviceUserIdField = value;
			}
		}
	}
}
