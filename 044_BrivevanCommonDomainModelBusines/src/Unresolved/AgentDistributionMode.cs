/*
 * Chooses automatic or manual distribution to agents, with Automatic at zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum AgentDistributionMode
	{
		[EnumMember]
		Automatic = 0,

		[EnumMember]
		Manual = 1
	}
}
