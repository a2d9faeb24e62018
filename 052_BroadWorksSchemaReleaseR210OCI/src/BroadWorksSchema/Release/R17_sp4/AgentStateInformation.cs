using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class AgentStateInformation {
		
		private AgentState stateField;
		
		private long stateTimestampField;
		
		private string unavailableCodeField;
		
		private string wrapUpCallIdField;
		
		private long signInTimestampField;
		
		private bool signInTimestampFieldSpecified;
		
		private int totalAvailableTimeField;
		
		private bool totalAvailableTimeFieldSpecified;
		
		private int averageWrapUpTimeField;
		
		private bool averageWrapUpTimeFieldSpecified;
		
		private string wrapUpCallCenterUserIdField;
		
		/// <remarks/>
		public AgentState state {
			get {
				return this.stateField;
			}
			set {
				this.stateField = value;
			}
		}
		
		/// <remarks/>
		public long stateTimestamp {
			get {
				return this.stateTimestampField;
			}
			set {
				this.stateTimestampField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string unavailableCode {
			get {
				return this.unavailableCodeField;
			}
			set {
				this.unavailableCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string wrapUpCallId {
			get {
				return this.wrapUpCallIdField;
			}
			set {
				this.wrapUpCallIdField = value;
			}
		}
		
		/// <remarks/>
		public long signInTimestamp {
			get {
				return this.signInTimestampField;
			}
			set {
				this.signInTimestampField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool signInTimestampSpecified {
			get {
				return this.signInTimestampFieldSpecified;
			}
			set {
				this.signInTimestampFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int totalAvailableTime {
			get {
				return this.totalAvailableTimeField;
			}
			set {
				this.totalAvailableTimeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool totalAvailableTimeSpecified {
			get {
				return this.totalAvailableTimeFieldSpecified;
			}
			set {
				this.totalAvailableTimeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int averageWrapUpTime {
			get {
				return this.averageWrapUpTimeField;
			}
			set {
				this.averageWrapUpTimeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool averageWrapUpTimeSpecified {
			get {
				return this.averageWrapUpTimeFieldSpecified;
			}
			set {
				this.averageWrapUpTimeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string wrapUpCallCenterUserId {
			get {
				return this.wrapUpCallCenterUserIdField;
			}
			set {
				this.wrapUpCallCenterUserIdField = value;
			}
		}
	}
}
