using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0 {
	[Serializable()]
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[XmlType("ItemChoiceType", Namespace="http://schema.broadsoft.com/XspXMLInterface", IncludeInSchema=false)]
	public enum ItemChoiceType {
		[XmlEnum(":authorization")]
		authorization,
		[XmlEnum(":credentials")]
		credentials,
		[XmlEnum(":ssoCredentials")]
		ssoCredentials,
	}
}
