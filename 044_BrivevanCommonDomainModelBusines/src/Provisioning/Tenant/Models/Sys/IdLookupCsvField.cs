/*
 * Names the columns that an ID lookup CSV source can supply.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum IdLookupCsvField
	{
		/// <summary>
		/// No numbers are given, so values follow declaration order from City at 0 to Title at 11.
		/// Inserting a member shifts every later value by one.
		/// </summary>
		[EnumMember]
		City,

		[EnumMember]
		Company,

		[EnumMember]
		DN,

		[EnumMember]
		Email,

		[EnumMember]
		Info,

		[EnumMember]
		Name,

		[EnumMember]
		Number,

		[EnumMember]
		QueueName,

		[EnumMember]
		RoutingPriority,

		[EnumMember]
		StreetAddress,

		[EnumMember]
		Tag,

		[EnumMember]
		Title
	}
}
