/*
 * Names phone forward kinds numbered 0 to 6, in an order unlike ForwardType. For example, Calendar
 * is 6 here but 1 there.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum PhoneForwardType
	{
		[EnumMember]
		Normal = 0,

		[EnumMember]
		Busy = 1,

		[EnumMember]
		NoAnswer = 2,

		[EnumMember]
		NotReached = 3,

		[EnumMember]
		Permanent = 4,

		[EnumMember]
		RemoteOffice = 5,

		[EnumMember]
		Calendar = 6
	}
}
