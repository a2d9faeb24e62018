/*
 * Tracks an agent's work state. Unknown is zero, so an unset value reads as Unknown rather than
 * Active.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum AgentWorkState
	{
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Active = 1,
		[EnumMember]
		Inactive = 2,
		[EnumMember]
		Standby = 3,
		[EnumMember]
		Monitor = 4,
		[EnumMember]
		InactiveQC = 5
	}
}
