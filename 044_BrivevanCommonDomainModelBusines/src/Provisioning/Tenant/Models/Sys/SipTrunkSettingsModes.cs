/*
 * Tells at which level SIP trunk settings apply: default, country, department or company. Unknown
 * is zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SipTrunkSettingsModes
	{
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		Default = 1,
		[EnumMember]
		Country = 2,
		[EnumMember]
		Department = 3,
		[EnumMember]
		Company = 4
	}
}
