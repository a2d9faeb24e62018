/*
 * Pairs a GroupId with a Priority, and both ints are always serialized, so 0 values still appear
 * in output.
 */
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class ExceptionGroupsToQueue
    {
        [DataMember]
        public int GroupId { get; set; }

        [DataMember]
        public int Priority { get; set; }
    }
}
