using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0 {
	[Serializable()]
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public enum VoiceMessagingMessageProcessing {
		[XmlEnum("Unified Voice and Email Messaging")]
		UnifiedVoiceandEmailMessaging,
		[XmlEnum("Deliver To Email Address Only")]
		DeliverToEmailAddressOnly,
	}
}
