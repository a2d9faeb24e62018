using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	/// <summary>
	/// Get the settings of the system Flexible Seating Host (FSH) group call processing policy profile.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class SystemCallProcessingPolicyProfileFlexibleSeatingHostProfileGetRequest : OCIRequest
	{
		
		private string callProcessingPolicyProfileNameField;
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string callProcessingPolicyProfileName {
			get {
				return this.callProcessingPolicyProfileNameField;
			}
			set {
				this.callProcessingPolicyProfileNameField = value;
			}
		}

		public SystemCallProcessingPolicyProfileFlexibleSeatingHostProfileGetRequest() {
		}
	}
}
