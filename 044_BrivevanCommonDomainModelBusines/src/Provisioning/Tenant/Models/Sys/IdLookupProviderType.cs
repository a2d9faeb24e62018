/*
 * Lists the provider kinds an ID lookup can be set to, numbered 0 to 6, with None as the zero
 * default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum IdLookupProviderType
	{
		[EnumMember]
		None = 0,
		[EnumMember]
		SqlDatabase = 1,
		[EnumMember]
		MarkedsData = 2,
		[EnumMember]
		Geomatics = 3,
		[EnumMember]
		TDC118 = 4,
		[EnumMember]
		ExternalInterface = 5,
		[EnumMember]
		CsvFile = 6
	}
}
