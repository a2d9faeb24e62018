/*
 * Gives why an agent is busy. BusyReasonNone is 2, so a zero value means supervisor, not none.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum AgentBusyReason
	{
		[EnumMember]
		BusyReasonSupervisor = 0,

		[EnumMember]
		BusyReasonRecording = 1,

		[EnumMember]
		BusyReasonNone = 2
	}
}
