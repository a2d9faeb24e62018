using System;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupAdminGetPolicyRequest16sp2 : OCIRequest
	{
		
		private string userIdField;

		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string userId
		{
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}
	}
}
