/*
 * Pairs one security aspect with a nullable Allowed flag; each is omitted from the serialized form
 * when null, so a missing flag is distinct from false.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract()]
	public class AccessRule_Depricated
	{
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public SecurityAspect? SecurityAspect { get; set; }
		
		[DataMember(EmitDefaultValue = false)]
		[DefaultValue(null)]
		public bool? Allowed { get; set; }
	}
}
