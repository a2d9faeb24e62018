/*
 * Wraps one nullable log level; when unset it serializes as an explicit null.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    [DataContract]
    public class ForwardingAdministration
    {
        [DataMember]
        public ForwardingServerLogLevel? CapfLogLevel { get; set; }
    }
}
