/*
 * Marks whether a message comes from Me or the Company, with Me at zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum MessageFromType
	{
		[EnumMember]
		Me = 0,

		[EnumMember]
		Company = 1
		
	}
}
