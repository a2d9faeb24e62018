using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0 {
	[Serializable()]
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public enum InternalReleaseCause {
		Busy,
		Forbidden,
		[XmlEnum("Routing Failure")]
		RoutingFailure,
		[XmlEnum("Global Failure")]
		GlobalFailure,
		[XmlEnum("Request Failure")]
		RequestFailure,
		[XmlEnum("Server Failure")]
		ServerFailure,
		[XmlEnum("Translation Failure")]
		TranslationFailure,
		[XmlEnum("Temporarily Unavailable")]
		TemporarilyUnavailable,
		[XmlEnum("User Not Found")]
		UserNotFound,
		[XmlEnum("Request Timeout")]
		RequestTimeout,
		[XmlEnum("Dial Tone Timeout")]
		DialToneTimeout,
		[XmlEnum("Insufficient Credits")]
		InsufficientCredits,
	}
}
