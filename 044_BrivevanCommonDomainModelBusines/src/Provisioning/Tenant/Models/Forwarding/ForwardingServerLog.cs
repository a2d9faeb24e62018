/*
 * Describes log output by a level, a log count and a maximum size in bytes held as a long; all
 * three are nullable and written as null when unset.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Forwarding
{
    [DataContract]
    public class ForwardingServerLog
    {
        [DataMember]
        public ForwardingServerLogLevel? LogLevel { get; set; }

        [DataMember]
        public int? LogCount { get; set; }

        [DataMember]
        public long? MaxBytesLogSize { get; set; }
    }
}
