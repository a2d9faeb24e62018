/*
 * Chooses whether the switch updates the connected line. SystemDefault is 1 rather than zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SwitchUpdateConnectedLineType
	{
		[EnumMember]
		SystemDefault = 1,

		[EnumMember]
		Yes = 2,

		[EnumMember]
		No = 3
	}
}
