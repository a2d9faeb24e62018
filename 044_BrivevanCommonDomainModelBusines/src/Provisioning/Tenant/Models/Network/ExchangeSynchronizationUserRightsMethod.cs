/*
 * Exchange access modes: Impersonation at 0 is the default, Delegation is 1.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    [DataContract]
    public enum ExchangeSynchronizationUserRightsMethod
    {
        [EnumMember]
        Impersonation = 0,
        [EnumMember]
        Delegation =  1
    }
}
