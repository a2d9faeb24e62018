/*
 * Directory field groups numbered 0 to 4 by position; Personal is the default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    [DataContract]
    public enum DirectoryManagementFieldCategory
{
    Personal,
    AddressLocation,
    Organization,
    ContactNumbers,
    Miscellaneous
}
}
