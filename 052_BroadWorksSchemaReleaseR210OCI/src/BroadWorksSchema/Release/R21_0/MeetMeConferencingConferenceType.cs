using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0 {
	[Serializable()]
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public enum MeetMeConferencingConferenceType {
		Reservationless,
		[XmlEnum("One Time")]
		OneTime,
		[XmlEnum("Recurring Daily")]
		RecurringDaily,
		[XmlEnum("Recurring Weekly")]
		RecurringWeekly,
		[XmlEnum("Recurring Monthly")]
		RecurringMonthly,
		[XmlEnum("Recurring Yearly")]
		RecurringYearly,
	}
}
