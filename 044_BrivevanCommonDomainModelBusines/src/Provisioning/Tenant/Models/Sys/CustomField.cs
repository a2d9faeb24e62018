/*
 * Identifies ten custom field slots, serialized by member name.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum CustomField
	{
		/// <summary>
		/// Cast to an int, CustomN gives N minus one. For example, Custom05 becomes 4, which yields
		/// a zero-based slot index from 0 to 9.
		/// </summary>
		[EnumMember]
		Custom01 = 0,
		
		[EnumMember]
		Custom02 = 1,
		
		[EnumMember]
		Custom03 = 2,
		
		[EnumMember]
		Custom04 = 3,
		
		[EnumMember]
		Custom05 = 4,
		
		[EnumMember]
		Custom06 = 5,
		
		[EnumMember]
		Custom07 = 6,
		
		[EnumMember]
		Custom08 = 7,
		
		[EnumMember]
		Custom09 = 8,
		
		[EnumMember]
		Custom10 = 9
	}
}
