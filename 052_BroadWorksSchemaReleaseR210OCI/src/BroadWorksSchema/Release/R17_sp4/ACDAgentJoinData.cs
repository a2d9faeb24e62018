using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class ACDAgentJoinData {
		
		private ACDAgentJoinInfo[] joinInfosField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("joinInfo", IsNullable=false)]
		public ACDAgentJoinInfo[] joinInfos {
			get {
				return this.joinInfosField;
			}
			set {
				this.joinInfosField = value;
			}
		}
	}
}
