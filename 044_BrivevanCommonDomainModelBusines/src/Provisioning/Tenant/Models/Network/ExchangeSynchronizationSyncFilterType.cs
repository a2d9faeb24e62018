/*
 * Exchange sync filter kinds: Field is 0 and the default, Group is 1.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum ExchangeSynchronizationSyncFilterType
    {
        [EnumMember]
        Field = 0,
        [EnumMember]
        Group = 1
    }
}
