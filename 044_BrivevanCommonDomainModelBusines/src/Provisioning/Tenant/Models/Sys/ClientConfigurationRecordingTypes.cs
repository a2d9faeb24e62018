/*
 * Lists the call recording choices a client configuration can hold; data contract serialization
 * writes each member by its name.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum ClientConfigurationRecordingTypes
	{
		[EnumMember]
		Internal = 0,

		[EnumMember]
		RecordIt = 1,

		[EnumMember]
		BroadWorks = 2,

		[EnumMember]
		None = 3
	}
}
