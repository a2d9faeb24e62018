using System;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupCallCenterComfortMessageBypassModifyRequest : OCIRequest
	{
		
		private string serviceUserIdField;
		
		private bool isActiveField;
		
		private bool isActiveFieldSpecified;
		
		private int callWaitingAgeThresholdSecondsField;
		
		private bool callWaitingAgeThresholdSecondsFieldSpecified;
		
		private bool playAnnouncementAfterRingingField;
		
		private bool playAnnouncementAfterRingingFieldSpecified;
		
		private int ringTimeBeforePlayingAnnouncementSecondsField;
		
		private bool ringTimeBeforePlayingAnnouncementSecondsFieldSpecified;
		
		private ExtendedFileResourceSelection audioMessageSelectionField;
		
		private bool audioMessageSelectionFieldSpecified;
		
		private ExtendedMediaFileResource audioFileField;
		
		private ExtendedFileResourceSelection videoMessageSelectionField;
		
		private bool videoMessageSelectionFieldSpecified;
		
		private ExtendedMediaFileResource videoFileField;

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
		
		public bool isActive
		{
			get {
				return this.isActiveField;
			}
			set {
				this.isActiveField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool isActiveSpecified
		{
			get {
				return this.isActiveFieldSpecified;
			}
			set {
				this.isActiveFieldSpecified = value;
			}
		}
		
		public int callWaitingAgeThresholdSeconds
		{
			get {
				return this.callWaitingAgeThresholdSecondsField;
			}
			set {
				this.callWaitingAgeThresholdSecondsField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool callWaitingAgeThresholdSecondsSpecified
		{
			get {
				return this.callWaitingAgeThresholdSecondsFieldSpecified;
			}
			set {
				this.callWaitingAgeThresholdSecondsFieldSpecified = value;
			}
		}
		
		public bool playAnnouncementAfterRinging
		{
			get {
				return this.playAnnouncementAfterRingingField;
			}
			set {
				this.playAnnouncementAfterRingingField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool playAnnouncementAfterRingingSpecified
		{
			get {
				return this.playAnnouncementAfterRingingFieldSpecified;
			}
			set {
				this.playAnnouncementAfterRingingFieldSpecified = value;
			}
		}
		
		public int ringTimeBeforePlayingAnnouncementSeconds
		{
			get {
				return this.ringTimeBeforePlayingAnnouncementSecondsField;
			}
			set {
				this.ringTimeBeforePlayingAnnouncementSecondsField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ringTimeBeforePlayingAnnouncementSecondsSpecified
		{
			get {
				return this.ringTimeBeforePlayingAnnouncementSecondsFieldSpecified;
			}
			set {
				this.ringTimeBeforePlayingAnnouncementSecondsFieldSpecified = value;
			}
		}
		
		public ExtendedFileResourceSelection audioMessageSelection
		{
			get {
				return this.audioMessageSelectionField;
			}
			set {
				this.audioMessageSelectionField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool audioMessageSelectionSpecified
		{
			get {
				return this.audioMessageSelectionFieldSpecified;
			}
			set {
				this.audioMessageSelectionFieldSpecified = value;
			}
		}
		
		public ExtendedMediaFileResource audioFile
		{
			get {
				return this.audioFileField;
			}
			set {
				this.audioFileField = value;
			}
		}
		
		public ExtendedFileResourceSelection videoMessageSelection
		{
			get {
				return this.videoMessageSelectionField;
			}
			set {
				this.videoMessageSelectionField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool videoMessageSelectionSpecified
		{
			get {
				return this.videoMessageSelectionFieldSpecified;
			}
			set {
				this.videoMessageSelectionFieldSpecified = value;
			}
		}
		
		public ExtendedMediaFileResource videoFile
		{
			get {
				return this.videoFileField;
			}
			set {
				this.videoFileField = value;
			}
		}
	}
}
