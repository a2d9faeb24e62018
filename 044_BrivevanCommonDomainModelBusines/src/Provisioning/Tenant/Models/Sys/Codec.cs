/*
 * Serializable codec entry whose members are always written, so an unset Id appears as 0.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class Codec
    {
        [DataMember]
        public string? DisplayName { get; set; }

        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Name holds null despite its non-nullable type until it is assigned or deserialized.
        /// </summary>
        [DataMember]
        public string Name { get; set; } = null!;
    }
}
