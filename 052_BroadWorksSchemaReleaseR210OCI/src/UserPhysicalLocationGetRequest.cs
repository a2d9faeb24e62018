using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
/**
 * Get the user physical location settings.
 *
 * The response is either a UserPhysicalLocationGetResponse or an
 * ErrorResponse.
 *
 * Contains the following elements:
 *
 */
[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
public partial class UserPhysicalLocationGetRequest : OCIRequest
{
	private string userIdField;

[XmlElement(DataType = "token")]
public string userId {
		get {
			return this.userIdField;
		}
		set {
			this.userIdField = value;
		}
	}
}
}
