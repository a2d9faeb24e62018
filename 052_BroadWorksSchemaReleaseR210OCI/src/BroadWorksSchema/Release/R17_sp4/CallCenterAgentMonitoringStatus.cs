using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class CallCenterAgentMonitoringStatus {
		
		private int averageACDCallTimeField;
		
		private bool averageACDCallTimeFieldSpecified;
		
		private int averageACDOutgoingCallTimeField;
		
		/// <remarks/>
		public int averageACDCallTime {
			get {
				return this.averageACDCallTimeField;
			}
			set {
				this.averageACDCallTimeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool averageACDCallTimeSpecified {
			get {
				return this.averageACDCallTimeFieldSpecified;
			}
			set {
				this.averageACDCallTimeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int averageACDOutgoingCallTime {
			get {
				return this.averageACDOutgoingCallTimeField;
			}
			set {
				this.averageACDOutgoingCallTimeField = value;
			}
		}
	}
}
