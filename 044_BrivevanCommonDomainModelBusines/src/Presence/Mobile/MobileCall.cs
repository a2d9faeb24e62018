/*
 * A single mobile call, holding only its start time in UTC, which may be null.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence.Mobile
{
    [DataContract]
    public class MobileCall
    {
        [DataMember]
        [DefaultValue(null)]
        public DateTime? InitiationTimeUtc { get; set; }
    }
}
