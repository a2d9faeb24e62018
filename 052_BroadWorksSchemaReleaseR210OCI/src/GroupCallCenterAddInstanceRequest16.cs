using System;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupCallCenterAddInstanceRequest16 : OCIRequest
	{
		
		private string serviceProviderIdField;
		
		private string groupIdField;
		
		private string serviceUserIdField;
		
		private ServiceInstanceAddProfileCallCenter serviceInstanceProfileField;
		
		private CallCenterType typeField;
		
		private HuntPolicy policyField;
		
		private bool enableVideoField;
		
		private int queueLengthField;
		
		private string reportingServerNameField;
		
		private bool allowCallerToDialEscapeDigitField;
		
		private string escapeDigitField;
		
		private bool resetCallStatisticsUponEntryInQueueField;
		
		private bool resetCallStatisticsUponEntryInQueueFieldSpecified;
		
		private bool allowAgentLogoffField;
		
		private bool allowCallWaitingForAgentsField;
		
		private bool allowCallsToAgentsInWrapUpField;
		
		private bool allowCallsToAgentsInWrapUpFieldSpecified;
		
		private bool overrideAgentWrapUpTimeField;
		
		private bool overrideAgentWrapUpTimeFieldSpecified;
		
		private int wrapUpSecondsField;
		
		private bool wrapUpSecondsFieldSpecified;
		
		private bool forceDeliveryOfCallsField;
		
		private bool forceDeliveryOfCallsFieldSpecified;
		
		private int forceDeliveryWaitTimeSecondsField;
		
		private bool forceDeliveryWaitTimeSecondsFieldSpecified;
		
		private AudioFileCodec externalPreferredAudioCodecField;
		
		private AudioFileCodec internalPreferredAudioCodecField;
		
		private bool playRingingWhenOfferingCallField;

		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string serviceProviderId
		{
			get {
				return this.serviceProviderIdField;
			}
			set {
				this.serviceProviderIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string groupId
		{
			get {
				return this.groupIdField;
			}
			set {
				this.groupIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string serviceUserId
		{
			get {
				return this.serviceUserIdField;
			}
			set {
				this.serviceUserIdField = value;
			}
		}
		
		public ServiceInstanceAddProfileCallCenter serviceInstanceProfile
		{
			get {
				return this.serviceInstanceProfileField;
			}
			set {
				this.serviceInstanceProfileField = value;
			}
		}
		
		public CallCenterType type
		{
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
			}
		}
		
		public HuntPolicy policy
		{
			get {
				return this.policyField;
			}
			set {
				this.policyField = value;
			}
		}
		
		public bool enableVideo
		{
			get {
				return this.enableVideoField;
			}
			set {
				this.enableVideoField = value;
			}
		}
		
		public int queueLength
		{
			get {
				return this.queueLengthField;
			}
			set {
				this.queueLengthField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string reportingServerName
		{
			get {
				return this.reportingServerNameField;
			}
			set {
				this.reportingServerNameField = value;
			}
		}
		
		public bool allowCallerToDialEscapeDigit
		{
			get {
				return this.allowCallerToDialEscapeDigitField;
			}
			set {
				this.allowCallerToDialEscapeDigitField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token")]
		public string escapeDigit
		{
			get {
				return this.escapeDigitField;
			}
			set {
				this.escapeDigitField = value;
			}
		}
		
		public bool resetCallStatisticsUponEntryInQueue
		{
			get {
				return this.resetCallStatisticsUponEntryInQueueField;
			}
			set {
				this.resetCallStatisticsUponEntryInQueueField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool resetCallStatisticsUponEntryInQueueSpecified
		{
			get {
				return this.resetCallStatisticsUponEntryInQueueFieldSpecified;
			}
			set {
				this.resetCallStatisticsUponEntryInQueueFieldSpecified = value;
			}
		}
		
		public bool allowAgentLogoff
		{
			get {
				return this.allowAgentLogoffField;
			}
			set {
				this.allowAgentLogoffField = value;
			}
		}
		
		public bool allowCallWaitingForAgents
		{
			get {
				return this.allowCallWaitingForAgentsField;
			}
			set {
				this.allowCallWaitingForAgentsField = value;
			}
		}
		
		public bool allowCallsToAgentsInWrapUp
		{
			get {
				return this.allowCallsToAgentsInWrapUpField;
			}
			set {
				this.allowCallsToAgentsInWrapUpField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool allowCallsToAgentsInWrapUpSpecified
		{
			get {
				return this.allowCallsToAgentsInWrapUpFieldSpecified;
			}
			set {
				this.allowCallsToAgentsInWrapUpFieldSpecified = value;
			}
		}
		
		public bool overrideAgentWrapUpTime
		{
			get {
				return this.overrideAgentWrapUpTimeField;
			}
			set {
				this.overrideAgentWrapUpTimeField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool overrideAgentWrapUpTimeSpecified
		{
			get {
				return this.overrideAgentWrapUpTimeFieldSpecified;
			}
			set {
				this.overrideAgentWrapUpTimeFieldSpecified = value;
			}
		}
		
		public int wrapUpSeconds
		{
			get {
				return this.wrapUpSecondsField;
			}
			set {
				this.wrapUpSecondsField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool wrapUpSecondsSpecified
		{
			get {
				return this.wrapUpSecondsFieldSpecified;
			}
			set {
				this.wrapUpSecondsFieldSpecified = value;
			}
		}
		
		public bool forceDeliveryOfCalls
		{
			get {
				return this.forceDeliveryOfCallsField;
			}
			set {
				this.forceDeliveryOfCallsField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool forceDeliveryOfCallsSpecified
		{
			get {
				return this.forceDeliveryOfCallsFieldSpecified;
			}
			set {
				this.forceDeliveryOfCallsFieldSpecified = value;
			}
		}
		
		public int forceDeliveryWaitTimeSeconds
		{
			get {
				return this.forceDeliveryWaitTimeSecondsField;
			}
			set {
				this.forceDeliveryWaitTimeSecondsField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool forceDeliveryWaitTimeSecondsSpecified
		{
			get {
				return this.forceDeliveryWaitTimeSecondsFieldSpecified;
			}
			set {
				this.forceDeliveryWaitTimeSecondsFieldSpecified = value;
			}
		}
		
		public AudioFileCodec externalPreferredAudioCodec
		{
			get {
				return this.externalPreferredAudioCodecField;
			}
			set {
				this.externalPreferredAudioCodecField = value;
			}
		}
		
		public AudioFileCodec internalPreferredAudioCodec
		{
			get {
				return this.internalPreferredAudioCodecField;
			}
			set {
				this.internalPreferredAudioCodecField = value;
			}
		}
		
		public bool playRingingWhenOfferingCall
		{
			get {
				return this.playRingingWhenOfferingCallField;
			}
			set {
				this.playRingingWhenOfferingCallField = value;
			}
		}
	}
}
