using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0 {
	[Serializable()]
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public enum RecallType {
		[XmlEnum("Busy Camp On Callback")]
		BusyCampOnCallback,
		[XmlEnum("Call Transfer Recall")]
		CallTransferRecall,
		[XmlEnum("Call Park Recall")]
		CallParkRecall,
		[XmlEnum("Automatic Hold/Retrieve Recall")]
		AutomaticHoldRetrieveRecall,
		[XmlEnum("Executive-Assistant Call Push Recall")]
		ExecutiveAssistantCallPushRecall,
	}
}
