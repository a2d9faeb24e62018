/*
 * Encodes activity forward targets: the user's own numbers, an alternative contact's numbers, the
 * manager's numbers, a spoken absence, or a fixed number.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{

	[DataContract]
	public enum ActivityForwardType
	{

		/// <summary>
		/// none is zero and written in lowercase. Member names are the serialized text.
		/// </summary>
		[EnumMember] none = 0,
		
		/// <summary>
		/// The user's own numbers run 1 to 7, in the order home, office, pager, mobile, fax, short,
		/// lync.
		/// </summary>
		[EnumMember]
		activity_users_own_homeno = 1,

		[EnumMember]
		activity_users_own_officeno = 2,

		[EnumMember]
		activity_users_own_pagerno = 3,

		[EnumMember]
		activity_users_own_mobileno = 4,

		[EnumMember]
		activity_users_own_faxno = 5,

		[EnumMember]
		activity_users_own_shortno = 6,

		[EnumMember]
		activity_users_own_lyncno = 7,


		/// <summary>
		/// Alternative contact numbers are the own numbers plus 20, in the same order. For example,
		/// office 2 becomes 22.
		/// </summary>
		[EnumMember]
		activity_users_alternative_contact_homeno = 21,

		[EnumMember]
		activity_users_alternative_contact_officeno = 22,

		[EnumMember]
		activity_users_alternative_contact_pagerno = 23,

		[EnumMember]
		activity_users_alternative_contact_mobileno = 24,

		[EnumMember]
		activity_users_alternative_contact_faxno = 25,

		[EnumMember]
		activity_users_alternative_contact_shortno = 26,

		[EnumMember]
		activity_users_alternative_contact_lyncno = 27,

		/// <summary>
		/// Manager numbers add 40 to the same order, so mobile 4 becomes 44.
		/// </summary>
		[EnumMember]
		activity_users_manager_homeno = 41,

		[EnumMember]
		activity_users_manager_officeno = 42,

		[EnumMember]
		activity_users_manager_pagerno = 43,

		[EnumMember]
		activity_users_manager_mobileno = 44,

		[EnumMember]
		activity_users_manager_faxno = 45,

		[EnumMember]
		activity_users_manager_shortno = 46,

		[EnumMember]
		activity_users_manager_lyncno = 47,

		/// <summary>
		/// Spoken absence and fixed number sit apart at 101 and 901, outside the three bands of
		/// twenty.
		/// </summary>
		[EnumMember]
		activity_spoken_absence = 101,

		[EnumMember]
		activity_fixed_number = 901
	}
}
