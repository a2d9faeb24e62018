using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class ACDOutgoingCallInfo {
		
		private string acdUserIdField;
		
		private string acdNameField;
		
		private Address acdNumberField;
		
		private EmptyContent routePointField;
		
		private string dispositionCodeField;
		
		private string postCallAgentStateField;
		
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
		public string acdName {
			get {
				return this.acdNameField;
			}
			set {
				this.acdNameField = value;
			}
		}
		
		/// <remarks/>
		public Address acdNumber {
			get {
				return this.acdNumberField;
			}
			set {
				this.acdNumberField = value;
			}
		}
		
		/// <remarks/>
		public EmptyContent routePoint {
			get {
				return this.routePointField;
			}
			set {
				this.routePointField = value;
			}
		}
		
		/// <remarks/>
		public string dispositionCode {
			get {
				return this.dispositionCodeField;
			}
			set {
				this.dispositionCodeField = value;
			}
		}
		
		/// <remarks/>
		public string postCallAgentState {
			get {
				return this.postCallAgentStateField;
			}
			set {
				this.postCallAgentStateField = value;
			}
		}
	}
}
