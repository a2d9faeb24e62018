/*
 * Grades how much of an SMS is shown. Value 2 has no member, and showing the text is 3.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum SmsVisibilityType
	{
		[EnumMember]
		HideAll = 0,

		[EnumMember]
		ShowSenderReceiver = 1,

		[EnumMember]
		ShowAllInclText = 3
	}
}
