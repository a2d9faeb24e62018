using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
/**
 * Modify the system physical location settings.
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
public partial class SystemPhysicalLocationModifyRequest : OCIRequest
{
	private bool alwaysAllowEmergencyCallsField;
	private bool alwaysAllowEmergencyCallsFieldSpecified;

public bool alwaysAllowEmergencyCalls {
		get {
			return this.alwaysAllowEmergencyCallsField;
		}
		set {
			this.alwaysAllowEmergencyCallsField = value;
		}
	}

[XmlIgnore]
public bool alwaysAllowEmergencyCallsSpecified {
		get {
			return this.alwaysAllowEmergencyCallsFieldSpecified;
		}
		set {
			this.alwaysAllowEmergencyCallsFieldSpecified = value;
		}
	}
}
}
