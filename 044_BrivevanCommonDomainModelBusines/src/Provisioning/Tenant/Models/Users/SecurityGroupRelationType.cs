/*
 * Sets the reach of a security relation: within one group, between groups, or system-wide. The
 * members are numbered 1 to 3.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Users
{
	[DataContract]
	public enum SecurityGroupRelationType
	{
		[EnumMember]
		SameGroupOnly = 1,

		[EnumMember]
		BetweenGroupsOnly = 2,

		[EnumMember]
		SystemWideRights = 3
	}
}
