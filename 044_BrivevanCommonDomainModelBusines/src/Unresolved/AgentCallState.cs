/*
 * States an agent's call phase: alerting, talking or on hold, with Alerting at zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum AgentCallState
	{
		[EnumMember]
		Alerting = 0,

		[EnumMember]
		Talking = 1,

		[EnumMember]
		OnHold = 2
	}
}
