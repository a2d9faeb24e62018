/*
 * Timer actions with explicit values 0 to 2; NoAction, at 0, is the default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Clients
{
    [DataContract]
    public enum TimerClientProfileAction
    {
        [EnumMember]
        NoAction = 0,
        [EnumMember]
        Reactivate = 1,
        [EnumMember]
        Disconnect = 2
    }
}
