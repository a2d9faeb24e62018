namespace BroadWorksSchema.Release.R21_0.OCI {
	using System.Xml.Serialization;


	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class UserModifyRequest21Endpoint {

		private object itemField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("accessDeviceEndpoint", typeof(AccessDeviceMultipleIdentityAndContactEndpointModify))]
		[System.Xml.Serialization.XmlElementAttribute("trunkAddressing", typeof(TrunkAddressingMultipleContactModify))]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
	}
}
