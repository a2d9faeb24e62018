/*
 * Sets an agent spy mode: listen, whisper or barge. SpyModeListen is zero, so an unset value is
 * listen.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum AgentSpyMode
	{
		[EnumMember]
		SpyModeListen = 0,

		[EnumMember]
		SpyModeWhisper = 1,

		[EnumMember]
		SpyModeBarge = 2
	}
}
