using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
/**
 * Get the user's digit pattern originating settings which control which calls
 * are allowed when the user originates a call.
 * This command only works for Department Administrators and users.
 * A Department Administrator is allowed to adjust the settings for all users
 * in any department that they manage.
 * Regular users are only allowed to change their own settings; they are not
 * allowed to identify a different user. When a regular user issues this 
 * command, the system applies it to the user associated with the current login
 * session.
 *
 * The response is either a UserCallingDigitPlanOriginatingsGetResponse or an ErrorResponse.
 *
 * Contains the following elements:
 *
 */
[Serializable()]
[DesignerCategory("code")]
[DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
public partial class UserOutgoingCallingPlanDigitPlanOriginatingGetRequest : OCIRequest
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
