using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class CommPilotExpressUnavailable {
		
		private CommPilotExpressRedirectionWithException incomingCallsField;
		
		private CommPilotExpressVoiceMailGreeting voiceMailGreetingField;
		
		private bool voiceMailGreetingFieldSpecified;
		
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
		public CommPilotExpressVoiceMailGreeting voiceMailGreeting {
			get {
				return this.voiceMailGreetingField;
			}
			set {
				this.voiceMailGreetingField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool voiceMailGreetingSpecified {
			get {
				return this.voiceMailGreetingFieldSpecified;
			}
			set {
				this.voiceMailGreetingFieldSpecified = value;
			}
		}
	}
}
