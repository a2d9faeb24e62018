/*
 * User selection modes: Includes is 0 and the default, Excludes is 1.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum ExchangeSynchronizationUsersToSyncType
    {
        [EnumMember]
        Includes = 0,
        [EnumMember]
        Excludes = 1
    }
}
