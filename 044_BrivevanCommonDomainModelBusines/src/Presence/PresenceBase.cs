/*
 * Holds the members any presence record carries when serialized: a required id, Dn and presence
 * type, and a unified status whose declared default is Unknown. SkypePresence derives from it.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Presence
{
    [DataContract]
    public class PresenceBase {
        [DataMember(IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(IsRequired = true)]
        public String Dn { get; set; }

        [DataMember(IsRequired = true)]
        public PresenceType Type { get; set; }

        [DataMember]
        [DefaultValue(PresenceStatus.Unknown)]
        public PresenceStatus UnifiedStatus { get; set; }
    }

}
