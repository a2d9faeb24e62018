/*
 * Chooses how hunt groups appear to a mobile web operator. Hide is zero, so an unset value hides
 * them.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum ClientMobileWebOperatorHuntGroupType
	{
		[EnumMember]
		Hide = 0,

		[EnumMember]
		ShowAll = 1,
		
		[EnumMember]
		ShowOwn = 2
	}
}
