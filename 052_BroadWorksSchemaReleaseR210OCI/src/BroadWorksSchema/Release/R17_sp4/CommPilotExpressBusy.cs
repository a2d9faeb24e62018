using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class CommPilotExpressBusy {
		
		private CommPilotExpressRedirectionWithException incomingCallsField;
		
		private CommPilotExpressEmailNotify voiceMailNotifyField;
		
		/// <remarks/>
		public CommPilotExpressRedirectionWithException incomingCalls {
			get {
				return this.incomingCallsField;
			}
			set {
				this.incomingCallsField = value;
			}
		}
		
		/// <remarks/>
		public CommPilotExpressEmailNotify voiceMailNotify {
			get {
				return this.voiceMailNotifyField;
			}
			set {
				this.voiceMailNotifyField = value;
			}
		}
	}
}
