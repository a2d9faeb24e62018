/*
 * Orders internal and external sources for ID lookup, with InternalFirst as the zero default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum IdLookupOrder
	{
		[EnumMember]
		InternalFirst = 0,

		[EnumMember]
		ExternalFirst = 1
	}
}
