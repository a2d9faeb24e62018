/*
 * Names the media channels voice, chat, mail and social, starting at 1, so zero names no member.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
	[DataContract]
	public enum MediaTypes
	{
		[EnumMember]
		Voice = 1,
		
		[EnumMember]
		Chat = 2,
		
		[EnumMember]
		Mail = 3,
		
		[EnumMember]
		Social = 4
	
	}
}
