using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public partial class GroupTrunkGroupDeleteInstanceRequest14sp4 : OCIRequest {
		private TrunkGroupKey trunkGroupKeyField;
		
		/// <remarks/>
		public TrunkGroupKey trunkGroupKey {
			get {
				return this.trunkGroupKeyField;
			}
			set {
				this.trunkGroupKeyField = value;
			}
		}
	}

}
