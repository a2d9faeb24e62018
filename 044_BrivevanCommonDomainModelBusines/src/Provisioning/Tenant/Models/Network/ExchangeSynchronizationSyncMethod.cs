/*
 * Exchange sync methods with explicit values 0 to 2; Incremental, at 0, is the default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum ExchangeSynchronizationSyncMethod
    {
        [EnumMember]
        Incremental = 0,
        [EnumMember]
        PushSubscriptions = 1,
        [EnumMember]
        StreamingSubscriptions = 2
    }
}
