/*
 * Picks how SIP passwords are assigned. Members are declared out of numeric order, only their
 * values 1 to 3 count, and zero has no member.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SipPasswordType
	{
		[EnumMember]
		Autogenerate = 1,

		[EnumMember]
		NoPassword = 3,

		[EnumMember]
		SameForAll = 2
	}
}
