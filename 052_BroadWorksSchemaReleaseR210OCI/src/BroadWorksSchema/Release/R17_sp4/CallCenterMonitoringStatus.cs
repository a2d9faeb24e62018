using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class CallCenterMonitoringStatus {
		
		private int averageHandlingTimeField;
		
		private bool averageHandlingTimeFieldSpecified;
		
		private int expectedWaitTimeField;
		
		private bool expectedWaitTimeFieldSpecified;
		
		private int averageSpeedOfAnswerField;
		
		private int longestWaitTimeField;
		
		private int numCallsInQueueField;
		
		private int numAgentsAssignedField;
		
		private int numAgentsStaffedField;
		
		private int numStaffedAgentsIdleField;
		
		private int numStaffedAgentsUnavailableField;
		
		/// <remarks/>
		public int averageHandlingTime {
			get {
				return this.averageHandlingTimeField;
			}
			set {
				this.averageHandlingTimeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool averageHandlingTimeSpecified {
			get {
				return this.averageHandlingTimeFieldSpecified;
			}
			set {
				this.averageHandlingTimeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int expectedWaitTime {
			get {
				return this.expectedWaitTimeField;
			}
			set {
				this.expectedWaitTimeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool expectedWaitTimeSpecified {
			get {
				return this.expectedWaitTimeFieldSpecified;
			}
			set {
				this.expectedWaitTimeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int averageSpeedOfAnswer {
			get {
				return this.averageSpeedOfAnswerField;
			}
			set {
				this.averageSpeedOfAnswerField = value;
			}
		}
		
		/// <remarks/>
		public int longestWaitTime {
			get {
				return this.longestWaitTimeField;
			}
			set {
				this.longestWaitTimeField = value;
			}
		}
		
		/// <remarks/>
		public int numCallsInQueue {
			get {
				return this.numCallsInQueueField;
			}
			set {
				this.numCallsInQueueField = value;
			}
		}
		
		/// <remarks/>
		public int numAgentsAssigned {
			get {
				return this.numAgentsAssignedField;
			}
			set {
				this.numAgentsAssignedField = value;
			}
		}
		
		/// <remarks/>
		public int numAgentsStaffed {
			get {
				return this.numAgentsStaffedField;
			}
			set {
				this.numAgentsStaffedField = value;
			}
		}
		
		/// <remarks/>
		public int numStaffedAgentsIdle {
			get {
				return this.numStaffedAgentsIdleField;
			}
			set {
				this.numStaffedAgentsIdleField = value;
			}
		}
		
		/// <remarks/>
		public int numStaffedAgentsUnavailable {
			get {
				return this.numStaffedAgentsUnavailableField;
			}
			set {
				this.numStaffedAgentsUnavailableField = value;
			}
		}
	}
}
