using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R17_sp4
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public class ACDQueueEntry {
		
		private string callIdField;
		
		private string extTrackingIdField;
		
		private PartyInformation remotePartyField;
		
		private long addTimeField;
		
		private long removeTimeField;
		
		private bool removeTimeFieldSpecified;
		
		private EmptyContent mandatoryEntranceField;
		
		private EmptyContent bouncedField;
		
		private EmptyContent reorderedField;
		
		private int preservedWaitTimeField;
		
		private bool preservedWaitTimeFieldSpecified;
		
		private string acdNameField;
		
		private Address acdNumberField;
		
		private ACDPriorityType acdPriorityField;
		
		private bool acdPriorityFieldSpecified;
		
		private long addTimeInPriorityBucketField;
		
		private bool addTimeInPriorityBucketFieldSpecified;
		
		private int preservedWaitTimeInPriorityBucketField;
		
		private bool preservedWaitTimeInPriorityBucketFieldSpecified;
		
		private string answeringUserIdField;
		
		private string answeringCallIdField;
		
		private string answeringNetworkCallIdField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string callId {
			get {
				return this.callIdField;
			}
			set {
				this.callIdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string extTrackingId {
			get {
				return this.extTrackingIdField;
			}
			set {
				this.extTrackingIdField = value;
			}
		}
		
		/// <remarks/>
		public PartyInformation remoteParty {
			get {
				return this.remotePartyField;
			}
			set {
				this.remotePartyField = value;
			}
		}
		
		/// <remarks/>
		public long addTime {
			get {
				return this.addTimeField;
			}
			set {
				this.addTimeField = value;
			}
		}
		
		/// <remarks/>
		public long removeTime {
			get {
				return this.removeTimeField;
			}
			set {
				this.removeTimeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool removeTimeSpecified {
			get {
				return this.removeTimeFieldSpecified;
			}
			set {
				this.removeTimeFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public EmptyContent mandatoryEntrance {
			get {
				return this.mandatoryEntranceField;
			}
			set {
				this.mandatoryEntranceField = value;
			}
		}
		
		/// <remarks/>
		public EmptyContent bounced {
			get {
				return this.bouncedField;
			}
			set {
				this.bouncedField = value;
			}
		}
		
		/// <remarks/>
		public EmptyContent reordered {
			get {
				return this.reorderedField;
			}
			set {
				this.reorderedField = value;
			}
		}
		
		/// <remarks/>
		public int preservedWaitTime {
			get {
				return this.preservedWaitTimeField;
			}
			set {
				this.preservedWaitTimeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool preservedWaitTimeSpecified {
			get {
				return this.preservedWaitTimeFieldSpecified;
			}
			set {
				this.preservedWaitTimeFieldSpecified = value;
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
		public ACDPriorityType acdPriority {
			get {
				return this.acdPriorityField;
			}
			set {
				this.acdPriorityField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool acdPrioritySpecified {
			get {
				return this.acdPriorityFieldSpecified;
			}
			set {
				this.acdPriorityFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public long addTimeInPriorityBucket {
			get {
				return this.addTimeInPriorityBucketField;
			}
			set {
				this.addTimeInPriorityBucketField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool addTimeInPriorityBucketSpecified {
			get {
				return this.addTimeInPriorityBucketFieldSpecified;
			}
			set {
				this.addTimeInPriorityBucketFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		public int preservedWaitTimeInPriorityBucket {
			get {
				return this.preservedWaitTimeInPriorityBucketField;
			}
			set {
				this.preservedWaitTimeInPriorityBucketField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool preservedWaitTimeInPriorityBucketSpecified {
			get {
				return this.preservedWaitTimeInPriorityBucketFieldSpecified;
			}
			set {
				this.preservedWaitTimeInPriorityBucketFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string answeringUserId {
			get {
				return this.answeringUserIdField;
			}
			set {
				this.answeringUserIdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string answeringCallId {
			get {
				return this.answeringCallIdField;
			}
			set {
				this.answeringCallIdField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string answeringNetworkCallId {
			get {
				return this.answeringNetworkCallIdField;
			}
			set {
				this.answeringNetworkCallIdField = value;
			}
		}
	}
}
