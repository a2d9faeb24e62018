/*
 * Holds open line commands: enable or disable it, or open or close the active line. Enable is
 * zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum OpenLineCommand
	{
		[EnumMember]
		Enable = 0,

		[EnumMember]
		Disable = 1,

		[EnumMember]
		ActiveLineOpen = 2,

		[EnumMember]
		ActiveLineClose = 3

		
	}
}
