using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0 {
	[Serializable()]
	[GeneratedCode("xsd", "4.0.30319.33440")]
	[XmlType(Namespace="http://schema.broadsoft.com/xsi")]
	public enum MeetMeConferencingConferenceAttendeeNotification {
		[XmlEnum("Play Tone")]
		PlayTone,
		[XmlEnum("Play Recorded Name")]
		PlayRecordedName,
		[XmlEnum("No Notification")]
		NoNotification,
	}
}
