/*
 * Selects REST or SOAP for the ID lookup service, with Rest at zero.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
	[DataContract]
	public enum IdLookupServiceType
	{
		[EnumMember]
		Rest = 0,

		[EnumMember]
		Soap = 1
	}
}
