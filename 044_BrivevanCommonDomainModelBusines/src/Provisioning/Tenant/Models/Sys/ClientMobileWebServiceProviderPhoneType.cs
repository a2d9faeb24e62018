/*
 * Sets the default phone type for mobile web service providers. NoDefault is zero, so an unset
 * value selects no default type.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum ClientMobileWebServiceProviderPhoneType
	{
		[EnumMember]
		NoDefault = 0,

		[EnumMember]
		Mobile = 1,
		
		[EnumMember]
		Office = 2,
		
		[EnumMember]
		Short = 3,
		
		[EnumMember]
		Lync = 4,
	}
}
