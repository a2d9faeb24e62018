/*
 * Sets whether a SIP trunk trusts RPID. Values start at 1, so zero is left unnamed.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SipTrunkTrustRpidType
	{
		[EnumMember]
		SYSTEM_DEFAULT = 1,
		[EnumMember]
		YES = 2,
		[EnumMember]
		NO = 3
	}
}
