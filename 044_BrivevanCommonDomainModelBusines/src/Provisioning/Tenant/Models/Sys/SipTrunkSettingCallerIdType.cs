/*
 * Chooses whether a SIP trunk sends caller ID and in which header style. DISABLED is zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SipTrunkSettingCallerIdType
	{
		[EnumMember]
		DISABLED = 0,
		[EnumMember]
		REMOTE_PARTY_ID = 1,
		[EnumMember]
		P_ASSERTED_IDENTITY = 2
	}
}
