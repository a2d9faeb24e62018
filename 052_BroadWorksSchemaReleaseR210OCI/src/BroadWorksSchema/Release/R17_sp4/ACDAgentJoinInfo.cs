using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class ACDAgentJoinInfo {
		
		private string acdUserIdField;
		
		private EmptyContent joinedField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string acdUserId {
			get {
				return this.acdUserIdField;
			}
			set {
				this.acdUserIdField = value;
			}
		}
		
		/// <remarks/>
		public EmptyContent joined {
			get {
				return this.joinedField;
			}
			set {
				this.joinedField = value;
			}
		}
	}
}
