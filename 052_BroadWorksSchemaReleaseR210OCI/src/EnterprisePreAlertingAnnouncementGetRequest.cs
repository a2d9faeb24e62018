using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
/**
 * Get the Pre-Alerting Announcement settings for an enterprise.
 * The response is either a EnterprisePreAlertingAnnouncementGetResponse or
 * an ErrorResponse.
 *
 * Contains the following elements:
 *
 */
[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
public partial class EnterprisePreAlertingAnnouncementGetRequest : OCIRequest
{
	private string serviceProviderIdField;

[XmlElement(DataType = "token")]
public string serviceProviderId {
		get {
			return this.serviceProviderIdField;
		}
		set {
			this.serviceProviderIdField = value;
		}
	}
}
}
