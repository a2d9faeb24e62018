/*
 * Describes a call's state. Talking is zero here while AgentCallState puts Alerting at zero, so
 * values must not be cast between the two types by number.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum CallState
	{
		[EnumMember]
		Talking = 0,

		[EnumMember]
		OnHold = 1,

		[EnumMember]
		Alerting = 2,

		[EnumMember]
		Dialing = 3,

		[EnumMember]
		OffHook = 4,

		[EnumMember]
		Bridged = 5,
		[EnumMember]
		Unknown = 6

	}
}
