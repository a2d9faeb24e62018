/*
 * Sets a SIP trunk's transport, with UDP at zero. UDP_TCP and TCP_UDP name both protocols, each in
 * the opposite order.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SipTrunkSettingTransportType
	{
		[EnumMember]
		UDP = 0,
		[EnumMember]
		TCP = 1,
		[EnumMember]
		UDP_TCP = 2,
		[EnumMember]
		TCP_UDP = 3,
		[EnumMember]
		TLS = 4
	}
}
