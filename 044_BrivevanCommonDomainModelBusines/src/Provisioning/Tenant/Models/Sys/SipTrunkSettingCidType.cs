/*
 * Chooses INVITE or UPDATE for a SIP trunk's CID setting, with SYSTEM_DEFAULT at zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SipTrunkSettingCidType
	{
		[EnumMember]
		SYSTEM_DEFAULT = 0,
		[EnumMember]
		INVITE = 1,
		[EnumMember]
		UPDATE = 2
	}
}
