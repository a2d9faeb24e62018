/*
 * Grades how much of an email is shown, from nothing up to sender, receiver, subject and the full
 * text.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum EmailVisibilityType
	{
		[EnumMember]
		HideAll = 0,

		[EnumMember]
		ShowSenderReceiver = 1,

		/// <summary>
		/// The values jump from 1 to 3, and 2 has no member, so casting 2 to this type gives an
		/// unnamed value.
		/// </summary>
		[EnumMember]
		ShowSenderReceiverSubject = 3,

		[EnumMember]
		ShowAllInclText = 4
	}
}
