/*
 * Selects the DTMF mode of a SIP trunk. Values start at 1, so the default value 0 of this type
 * names no member.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SipTrunkDtmfMode
	{
		[EnumMember]
		SYSTEM_DEFAULT = 1,
		[EnumMember]
		Rfc2833 = 2,
		[EnumMember]
		Info = 3,
		[EnumMember]
		Inband = 4,
		[EnumMember]
		Auto = 5
	}
}
