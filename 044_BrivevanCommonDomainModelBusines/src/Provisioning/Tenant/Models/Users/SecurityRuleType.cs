/*
 * Lists the kinds of rights a security rule can govern, from visibility and presence to call
 * handling and directory management, numbered 1 to 13.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Users
{
	[DataContract]
	public enum SecurityRuleType
	{
		/// <summary>
		/// Zero is not a member, so an uninitialized field of this type holds a value that data
		/// contract serialization cannot write.
		/// </summary>
		[EnumMember]
		Visibility = 1,
		[EnumMember]
		Presence = 2,
		[EnumMember]
		CalendarDetails = 3,
		[EnumMember]
		CalendarFreeBusy = 4,
		[EnumMember]
		Absence = 5,
		[EnumMember]
		CallerInfoExternal = 6,
		[EnumMember]
		CallerInfoInternal = 7,
		[EnumMember]
		PickCalls = 8,
		[EnumMember]
		Forward = 9,
		[EnumMember]
		Supervisor = 10,
		[EnumMember]
		Activity = 11,
		[EnumMember]
		DirectoryManagement = 12,
		[EnumMember]
		DirectoryManagementCustom = 13
	}
}
