/*
 * Office phone line states numbered 0 to 7 by position, Unknown through Bridged; inserting a state
 * shifts every later integer value.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence.OfficePhone
{
    [DataContract]
    public enum LineState
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        OnHook,
        [EnumMember]
        OffHook,
        [EnumMember]
        Alerting,
        [EnumMember]
        Dialing,
        [EnumMember]
        Talking,
        [EnumMember]
        Held,
        [EnumMember]
        Bridged
    }
}
