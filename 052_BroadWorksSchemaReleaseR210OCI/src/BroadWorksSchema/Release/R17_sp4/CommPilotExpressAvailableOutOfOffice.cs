using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class CommPilotExpressAvailableOutOfOffice {
		
		private CommPilotExpressRedirection incomingCallsField;
		
		private CommPilotExpressEmailNotify incomingCallNotifyField;
		
		/// <remarks/>
		public CommPilotExpressRedirection incomingCalls {
			get {
				return this.incomingCallsField;
			}
			set {
				this.incomingCallsField = value;
			}
		}
		
		/// <remarks/>
		public CommPilotExpressEmailNotify incomingCallNotify {
			get {
				return this.incomingCallNotifyField;
			}
			set {
				this.incomingCallNotifyField = value;
			}
		}
	}
}
