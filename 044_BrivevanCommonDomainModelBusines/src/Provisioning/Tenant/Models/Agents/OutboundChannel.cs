/*
 * Defines outbound settings as two OutboundCallsSettings, External and Internal. Each has a
 * prefix, SIP name fields and an optional trunk id. Both are always serialized, as nil when unset.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Agents
{
    [DataContract]
    public class OutboundCallsSettings
    {
        [DataMember]
        public string Prefix { get; set; }

        [DataMember]
        public string SipCalleId { get; set; }

        [DataMember]
        public string SipDisplayName { get; set; }

        [DataMember]
        public int? SipTrunkId { get; set; }
    }

    [DataContract]
    public class OutboundChannel
    {
        [DataMember]
        public OutboundCallsSettings External { get; set; }

        [DataMember]
        public OutboundCallsSettings Internal { get; set; }
    }
}
