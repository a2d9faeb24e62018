/*
 * One call on an office phone: its line state, direction and start time in UTC. The start time is
 * nullable and may be absent.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence.OfficePhone
{
    [DataContract]
    public class Call
    {
        [DataMember]
        [DefaultValue(LineState.Unknown)]
        public LineState State { get; set; }

        [DataMember]
        [DefaultValue(CallDirection.Unknown)]
        public CallDirection Direction { get; set; }

        [DataMember]
        [DefaultValue(null)]
        public DateTime? InitiationTimeUtc { get; set; }
    }
}
