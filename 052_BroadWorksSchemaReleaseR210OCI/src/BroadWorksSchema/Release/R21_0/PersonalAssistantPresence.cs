using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0 {
	[Serializable()]
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public enum PersonalAssistantPresence {
		None,
		[XmlEnum("Business Trip")]
		BusinessTrip,
		[XmlEnum("Gone for the Day")]
		GonefortheDay,
		Lunch,
		Meeting,
		[XmlEnum("Out Of Office")]
		OutOfOffice,
		[XmlEnum("Temporarily Out")]
		TemporarilyOut,
		Training,
		Unavailable,
		Vacation,
	}
}
