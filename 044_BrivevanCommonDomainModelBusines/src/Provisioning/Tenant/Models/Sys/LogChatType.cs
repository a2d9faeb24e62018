/*
 * Sets how much chat is logged, each member adding to the one before it: events, then metadata,
 * then dialogue.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum LogChatType
	{
		[EnumMember]
		EventsOnly = 0,

		[EnumMember]
		EventsAndMetadata = 1,

		[EnumMember]
		EventsAndMetadataAndDialogue = 2
	}
}
