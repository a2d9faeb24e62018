using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class CommPilotExpressRedirection {
		
		private CommPilotExpressRedirectionAction actionField;
		
		private bool actionFieldSpecified;
		
		private Address forwardingAddressField;
		
		/// <remarks/>
		public CommPilotExpressRedirectionAction action {
			get {
				return this.actionField;
			}
			set {
				this.actionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool actionSpecified {
			get {
				return this.actionFieldSpecified;
			}
			set {
				this.actionFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public Address forwardingAddress {
			get {
				return this.forwardingAddressField;
			}
			set {
				this.forwardingAddressField = value;
			}
		}
	}
}
