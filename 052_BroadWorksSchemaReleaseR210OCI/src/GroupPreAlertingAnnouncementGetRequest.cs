using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
/**
 * Get the Pre-Alerting Announcement settings for a group.
 * The response is either a GroupPreAlertingAnnouncementGetResponse or 
 * an ErrorResponse.
 *
 * Contains the following elements:
 *
 */
[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
public partial class GroupPreAlertingAnnouncementGetRequest : OCIRequest
{
	private string serviceProviderIdField;
	private string groupIdField;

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
}
}
