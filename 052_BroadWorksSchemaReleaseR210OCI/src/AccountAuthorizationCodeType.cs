using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
	[Serializable()]
	[GeneratedCode("xsd", "4.6.1055.0")]
	public enum AccountAuthorizationCodeType {
		[XmlEnum("Account Code")]
		AccountCode,
		[XmlEnum("Authorization Code")]
		AuthorizationCode,
		Deactivated,
	}
}
