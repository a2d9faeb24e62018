using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
/**
 * Modify the Pre-Alerting Announcement settings for a group.
 * The response is either a SuccessResponse or an ErrorResponse.
 *
 * Contains the following elements:
 *
 */
[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
public partial class GroupPreAlertingAnnouncementModifyRequest : OCIRequest
{
	private string serviceProviderIdField;
	private string groupIdField;
	private PreAlertingAnnouncementInterrupt announcementInterruptionField;
	private bool announcementInterruptionFieldSpecified;
	private string interruptionDigitSequenceField;
	private ExtendedFileResourceSelection audioSelectionField;
	private bool audioSelectionFieldSpecified;
	private ExtendedMediaFileResource audioFileField;
	private ExtendedFileResourceSelection videoSelectionField;
	private bool videoSelectionFieldSpecified;
	private ExtendedMediaFileResource videoFileField;

[XmlElement(DataType = "token")]
public string serviceProviderId {
		get {
			return this.serviceProviderIdField;
		}
		set {
			this.serviceProviderIdField = value;
		}
	}

[XmlElement(DataType = "token")]
public string groupId {
		get {
			return this.groupIdField;
		}
		set {
			this.groupIdField = value;
		}
	}

public PreAlertingAnnouncementInterrupt announcementInterruption {
		get {
			return this.announcementInterruptionField;
		}
		set {
			this.announcementInterruptionField = value;
		}
	}

[XmlIgnore]
public bool announcementInterruptionSpecified {
		get {
			return this.announcementInterruptionFieldSpecified;
		}
		set {
			this.announcementInterruptionFieldSpecified = value;
		}
	}

[XmlElement(DataType = "token")]
public string interruptionDigitSequence {
		get {
			return this.interruptionDigitSequenceField;
		}
		set {
			this.interruptionDigitSequenceField = value;
		}
	}

public ExtendedFileResourceSelection audioSelection {
		get {
			return this.audioSelectionField;
		}
		set {
			this.audioSelectionField = value;
		}
	}

[XmlIgnore]
public bool audioSelectionSpecified {
		get {
			return this.audioSelectionFieldSpecified;
		}
		set {
			this.audioSelectionFieldSpecified = value;
		}
	}

public ExtendedMediaFileResource audioFile {
		get {
			return this.audioFileField;
		}
		set {
			this.audioFileField = value;
		}
	}

public ExtendedFileResourceSelection videoSelection {
		get {
			return this.videoSelectionField;
		}
		set {
			this.videoSelectionField = value;
		}
	}

[XmlIgnore]
public bool videoSelectionSpecified {
		get {
			return this.videoSelectionFieldSpecified;
		}
		set {
			this.videoSelectionFieldSpecified = value;
		}
	}

public ExtendedMediaFileResource videoFile {
		get {
			return this.videoFileField;
		}
		set {
			this.videoFileField = value;
		}
	}
}
}
