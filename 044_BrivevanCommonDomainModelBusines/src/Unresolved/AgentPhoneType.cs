/*
 * Names an agent's phone kind, numbered 0 to 2, with OfficeBroadworks at zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum AgentPhoneType
	{
		[EnumMember]
		OfficeBroadworks = 0,
		[EnumMember]
		OfficeCucm = 1,
		[EnumMember]
		Lync = 2
	}
}
