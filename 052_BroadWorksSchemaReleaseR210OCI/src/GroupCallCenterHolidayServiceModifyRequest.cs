using System;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupCallCenterHolidayServiceModifyRequest : OCIRequest
	{
		
		private string serviceUserIdField;
		
		private CallCenterScheduledServiceAction actionField;
		
		private bool actionFieldSpecified;
		
		private string holidayScheduleField;
		
		private string transferPhoneNumberField;
		
		private bool playAnnouncementBeforeActionField;
		
		private bool playAnnouncementBeforeActionFieldSpecified;
		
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
		
		public CallCenterScheduledServiceAction action
		{
			get {
				return this.actionField;
			}
			set {
				this.actionField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool actionSpecified
		{
			get {
				return this.actionFieldSpecified;
			}
			set {
				this.actionFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
		public string holidaySchedule
		{
			get {
				return this.holidayScheduleField;
			}
			set {
				this.holidayScheduleField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
		public string transferPhoneNumber
		{
			get {
				return this.transferPhoneNumberField;
			}
			set {
				this.transferPhoneNumberField = value;
			}
		}
		
		public bool playAnnouncementBeforeAction
		{
			get {
				return this.playAnnouncementBeforeActionField;
			}
			set {
				this.playAnnouncementBeforeActionField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool playAnnouncementBeforeActionSpecified
		{
			get {
				return this.playAnnouncementBeforeActionFieldSpecified;
			}
			set {
				this.playAnnouncementBeforeActionFieldSpecified = value;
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
