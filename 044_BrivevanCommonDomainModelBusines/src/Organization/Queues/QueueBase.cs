using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization.Queues
{
    /// <summary>
    ///     Base class for queue like organization elements.
    /// </summary>
    [DataContract]
    public abstract class QueueBase : OrganizationElement
    {
        /// <summary>
        ///     The actual type of the queue.
        /// </summary>
        [DataMember(IsRequired = true)]
        public abstract QueueType QueueType { get; }
    }
}
