using System;

namespace BroadWorksSchema.Release.R21_0.OCI
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GroupCallCenterForcedForwardingModifyRequest : OCIRequest
	{
		
		private string serviceUserIdField;
		
		private bool isActiveField;
		
		private bool isActiveFieldSpecified;
		
		private string forwardToPhoneNumberField;
		
		private bool allowEnableViaFACField;
		
		private bool allowEnableViaFACFieldSpecified;
		
		private bool playAnnouncementBeforeForwardingField;
		
		private bool playAnnouncementBeforeForwardingFieldSpecified;
		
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
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
		public string forwardToPhoneNumber
		{
			get {
				return this.forwardToPhoneNumberField;
			}
			set {
				this.forwardToPhoneNumberField = value;
			}
		}
		
		public bool allowEnableViaFAC
		{
			get {
				return this.allowEnableViaFACField;
			}
			set {
				this.allowEnableViaFACField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool allowEnableViaFACSpecified
		{
			get {
				return this.allowEnableViaFACFieldSpecified;
			}
			set {
				this.allowEnableViaFACFieldSpecified = value;
			}
		}
		
		public bool playAnnouncementBeforeForwarding
		{
			get {
				return this.playAnnouncementBeforeForwardingField;
			}
			set {
				this.playAnnouncementBeforeForwardingField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool playAnnouncementBeforeForwardingSpecified
		{
			get {
				return this.playAnnouncementBeforeForwardingFieldSpecified;
			}
			set {
				this.playAnnouncementBeforeForwardingFieldSpecified = value;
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
