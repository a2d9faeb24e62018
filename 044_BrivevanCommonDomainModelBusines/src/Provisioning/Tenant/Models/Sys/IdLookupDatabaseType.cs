/*
 * Chooses which database engine an ID lookup uses. None is zero, so an unset value means no
 * database.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum IdLookupDatabaseType
	{
		[EnumMember]
		None = 0,

		[EnumMember]
		OwnBrivevanDatabase = 1,

		[EnumMember]
		MicrosoftSqlServer = 2,

		[EnumMember]
		Sybase = 3
	}
}
