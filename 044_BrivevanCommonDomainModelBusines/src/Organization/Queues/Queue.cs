using System.Collections.Generic;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Organization.Queues
{
    /// <summary>
    ///     Containes information about a classic PBX queue.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class Queue : QueueBase
    {
        /// <summary>
        ///     Queue type
        /// </summary>
        public override QueueType QueueType => QueueType.Queue;

        /// <summary>
        ///     Gets or sets Queue identifier
        /// </summary>
        [System.Runtime.Serialization.DataMember(IsRequired = true)]
        public string QueueId { get; set; }

        /// <summary>
        ///     Gets or sets name of the queue.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DefaultValue(null)]
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets queue number.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [DefaultValue(null)]
        public string QueueExtension { get; set; }
    }
}
