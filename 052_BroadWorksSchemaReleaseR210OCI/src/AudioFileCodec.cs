using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
	[Serializable()]
	[GeneratedCode("xsd", "4.6.1055.0")]
	public enum AudioFileCodec {
		None,
		G711,
		G722,
		G729,
		G726,
		AMR,
		[XmlEnum("AMR-WB")]
		AMRWB,
	}
}
