/*
 * Callback filters with explicit values 0 to 2; All, at 0, is the default.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public enum CallbackFilter
    {
        [EnumMember]
        All = 0,
        [EnumMember]
        Scheduled = 1,
        [EnumMember]
        Active = 2
    }
}
