namespace BroadWorksSchema.Release.R21_0.OCI {
	using System.Xml.Serialization;


	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class UserOCICallControlApplicationModifyRequest : OCIRequest {

		private string userIdField;

		private string[] applicationIdListField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string userId {
			get {
				return this.userIdField;
			}
			set {
				this.userIdField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		[System.Xml.Serialization.XmlArrayItemAttribute("applicationId", DataType = "token", IsNullable = false)]
		public string[] applicationIdList {
			get {
				return this.applicationIdListField;
			}
			set {
				this.applicationIdListField = value;
			}
		}
	}
}
