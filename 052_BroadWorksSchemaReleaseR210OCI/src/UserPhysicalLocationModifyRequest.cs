using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
/**
 * Modify the user physical location settings.
 *
 * The response is either a SuccessResponse or an ErrorResponse.
 *
 * Contains the following elements:
 *
 */
[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
public partial class UserPhysicalLocationModifyRequest : OCIRequest
{
	private string userIdField;
	private bool isActiveField;
	private bool isActiveFieldSpecified;

[XmlElement(DataType = "token")]
public string userId {
		get {
			return this.userIdField;
		}
		set {
			this.userIdField = value;
		}
	}

public bool isActive {
		get {
			return this.isActiveField;
		}
		set {
			this.isActiveField = value;
		}
	}

[XmlIgnore]
public bool isActiveSpecified {
		get {
			return this.isActiveFieldSpecified;
		}
		set {
			this.isActiveFieldSpecified = value;
		}
	}
}
}
