using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{

    /// <summary>
    /// Link to the overwrite Opening hours setting of the queue.
    /// </summary>
    [DataContract]
    public class OpeningHoursExceptionGroupOnQueue
    {
        /// <summary>
        /// Optional announcement for this link.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Announcement { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Orders this group against other groups linked to the same queue.
        /// </summary>
        [DataMember]
        public int Priority { get; set; }
    }
}
