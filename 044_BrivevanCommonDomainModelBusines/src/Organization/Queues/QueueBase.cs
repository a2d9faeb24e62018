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
        public abstract QueueType QueueType { get; }

        [DataMember(Name = "QueueType", IsRequired = true)]
        private QueueType QueueTypeData
        {
            get { return QueueType; }
            set { }
        }
    }
}
