/*
 * Names the activities a mobile web agent federation setting can pick. All is zero, so an unset
 * field reads as All.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum ClientMobileWebAgentFederationActivities
	{
		[EnumMember]
		All = 0,

		[EnumMember]
		InAConference = 1,

		[EnumMember]
		InPresentation = 2,

		[EnumMember]
		OnThePhone = 3
	}
}
