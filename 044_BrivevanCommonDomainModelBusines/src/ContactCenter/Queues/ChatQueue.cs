using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.ContactCenter.Queues
{
    #pragma warning disable 1591
    /// <summary>
    /// A chat queue which is capable to send and reveive chat messages.
    /// </summary>
    [DataContract]
    class ChatQueue : Queue
    {
        /// <summary>
        /// Each chat queue has to provide it's chat type.
        /// </summary>
        [DataMember(IsRequired = true)]
        public ChatType ChatType { get; set; }
    }
    #pragma warning restore 1591
}
