using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0 {
	[Serializable()]
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public enum RedirectReason {
		[XmlEnum("user-busy")]
		userbusy,
		[XmlEnum("no-answer")]
		noanswer,
		unavailable,
		unconditional,
		[XmlEnum("time-of-day")]
		timeofday,
		[XmlEnum("do-not-disturb")]
		donotdisturb,
		deflection,
		[XmlEnum("follow-me")]
		followme,
		[XmlEnum("out-of-service")]
		outofservice,
		away,
		transfer,
		voicemail,
		[XmlEnum("hunt-group")]
		huntgroup,
		[XmlEnum("call-center")]
		callcenter,
		[XmlEnum("route-point")]
		routepoint,
		unknown,
	}
}
