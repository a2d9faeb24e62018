using System;
using System.CodeDom.Compiler;

namespace BroadWorksSchema.Release.R21_0.OCI {
	[Serializable()]
	[GeneratedCode("xsd", "4.6.1055.0")]
	public enum AnnouncementFileType {
		Audio,
		Video,
	}
}
