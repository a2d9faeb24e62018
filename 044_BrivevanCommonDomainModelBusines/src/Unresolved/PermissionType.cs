/*
 * Names permission kinds. AbsenceForward is its own value 3, not Absence and Forward combined.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum PermissionType
	{
		[EnumMember]
		Absence = 0,

		[EnumMember]
		Forward = 1,

		[EnumMember]
		Pick = 2,

		[EnumMember]
		AbsenceForward = 3
	}
}
