/*
 * Defines a named group of OpeningRule entries with a closure announcement and either its own time
 * zone or the queue's.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class OpeningHoursExceptionGroup
    {
        [DataMember]
        public string AnnouncementOnClosure { get; set; }

        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// AllowEmptyStrings false makes validation reject null, empty and whitespace-only names.
        /// </summary>
        [DataMember]
        [Required(AllowEmptyStrings = false, ErrorMessage = "A name for the group is required.")]
        public string Name { get; set; }

        [DataMember]
        public List<OpeningRule> OpeningRules { get; set; }

        /// <summary>
        /// Range accepts 1 through 58, and a null value passes Range and is left out of output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        [Range(1, 58, ErrorMessage = "Please refer to TimeZoneId and use the ID from that entity.")]
        public int? TimeZoneId { get; set; }

        [DataMember(IsRequired = false)]
        public bool UseQueueTimeZone { get; set; }
    }
}
