/*
 * Holds three independent nullable switches, one per PBX kind; null is distinct from false and is
 * serialized as an explicit null.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    [DataContract]
    public class ForwardingPbxControl
    {
        [DataMember]
        public bool? IsBroadWorksForwardingEnabled { get; set; }

        [DataMember]
        public bool? IsCiscoForwardingEnabled { get; set; }

        [DataMember]
        public bool? IsSkypeForBusinessForwardingEnabled { get; set; }
    }
}
