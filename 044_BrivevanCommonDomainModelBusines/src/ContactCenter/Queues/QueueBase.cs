using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Queues
{
    /// <summary>
    ///     A simple queuebase class with naming and a coloration which is used in UI clients.
    /// </summary>
    [DataContract]
    public class QueueBase
    {
        /// <summary>
        ///     The uniqie id of the queue. This is used for all queue based functionality for unique queue identification.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Id { get; set; }

        /// <summary>
        ///     the name of the queue, which is a character which is human readable and globalization based.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; set; }

        /// <summary>
        ///     Optional. Applies only to queues. Color represented as string containing hex format RGB.
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public string ColorHex { get; set; }
    }
}
