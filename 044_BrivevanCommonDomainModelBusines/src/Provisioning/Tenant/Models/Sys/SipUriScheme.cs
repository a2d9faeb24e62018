/*
 * Chooses the SIP URI scheme, SWITCH or BROADWORKS. Neither member is zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SipUriScheme
	{
		[EnumMember]
		SWITCH = 1,

		[EnumMember]
		BROADWORKS = 2
	}
}
