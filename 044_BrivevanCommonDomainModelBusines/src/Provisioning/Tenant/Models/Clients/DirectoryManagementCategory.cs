/*
 * Directory scopes: Personal is 0 and the default, OtherUsers is 1.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    [DataContract]
    public enum DirectoryManagementCategory
    {
        Personal,
        OtherUsers
    }
}
