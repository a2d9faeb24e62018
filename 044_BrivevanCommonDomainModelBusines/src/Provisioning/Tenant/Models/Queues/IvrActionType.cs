/*
 * IVR actions numbered 0 to 5 by position; Hangup, at 0, is the default, and inserting an action
 * shifts later values.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public enum IvrActionType
    {
        [EnumMember]
        Hangup,
        [EnumMember]
        Enqueue,
        [EnumMember]
        ForwardExtern,
        [EnumMember]
        ForwardIntern,
        [EnumMember]
        ForwardIvr,
        [EnumMember]
        Repeat
    }
}
