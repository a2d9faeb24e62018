/*
 * Names the phone kind for camp status. OfficeBroadworks is 1 here but 0 in AgentPhoneType, so the
 * two need mapping by name.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum CampStatusType
	{
		[EnumMember]
		Mobile = 0,

		[EnumMember]
		OfficeBroadworks = 1,

		[EnumMember]
		OfficeCucm = 2,

		[EnumMember]
		OfficePhone = 3,

		[EnumMember]
		Lync = 4,
	}
}
