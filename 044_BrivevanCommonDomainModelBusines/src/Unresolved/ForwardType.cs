/*
 * Names forward kinds numbered 0 to 6. Busy is 3 here but 1 in PhoneForwardType, so converting
 * between the two needs a mapping by name, not a cast.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum ForwardType
	{
		[EnumMember]
		Normal = 0,
		
		[EnumMember]
		Calendar = 1,
		
		[EnumMember]
		Permanent = 2,
		
		[EnumMember]
		Busy = 3,
		
		[EnumMember]
		NoAnswer = 4,
		
		[EnumMember]
		NotReached = 5,
		
		[EnumMember]
		RemoteOffice = 6,
	}
}
