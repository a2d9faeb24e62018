/*
 * Sets a SIP trunk's preconditions to system default, enabled or disabled. SYSTEM_DEFAULT is zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SipTrunkPreconditions
	{
		[EnumMember]
		SYSTEM_DEFAULT = 0,
		[EnumMember]
		ENABLED = 1,
		[EnumMember]
		DISABLED = 2
	}
}
