using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0 {
	[Serializable()]
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[XmlType("ItemsChoiceType", Namespace="http://schema.broadsoft.com/xsi", IncludeInSchema=false)]
	public enum ItemsChoiceType {
		allDayEvent,
		endTime,
		startTime,
	}
}
