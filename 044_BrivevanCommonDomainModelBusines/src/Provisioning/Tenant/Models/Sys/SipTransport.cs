/*
 * Chooses TCP or UDP as the SIP transport, with TCP at zero so an unset value is TCP.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SipTransport
	{
		[EnumMember]
		TCP = 0,
		[EnumMember]
		UDP = 1
	}
}
