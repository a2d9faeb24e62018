/*
 * Holds an activation flag, a host and three separate port numbers, each nullable; nothing here
 * keeps the ports distinct from one another or within the valid range.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    [DataContract]
    public class ForwardingServerSettings
    {
        [DataMember]
        public bool? IsActivated { get; set; }

        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public int? ControlPort { get; set; }

        [DataMember]
        public int? AdminPort { get; set; }

        [DataMember]
        public int? ActivityPort { get; set; }
    }
}
