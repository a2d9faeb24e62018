/*
 * Serializable data contract describing a queue by numeric id, names, address and optional mail
 * account.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class BasicQueue
    {
        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Null means no linked mail account; it is still emitted, since EmitDefaultValue is left
        /// at its default.
        /// </summary>
        [DataMember]
        public int? MailAccountId { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
