/*
 * Picks the service provider network for mobile web clients. Member names, including the lowercase
 * custom, are the serialized text.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum ClientMobileWebServiceProviderNetwork
	{
		[EnumMember]
		DisableECT = 0,

		[EnumMember]
		TDC_DK = 1,

		[EnumMember]
		custom = 2
	}
}
