/*
 * Sets the switch's session timer policy. SystemDefault is 1, so a zero value names no member.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SwitchTimerSession
	{
        [EnumMember]
		SystemDefault = 1,
        [EnumMember]
		Always = 2,
        [EnumMember]
		Accept = 3,
        [EnumMember]
		Refuse = 4
	}
}
