/*
 * Holds the limits and targets for offering an IVR out of a queue, with data annotation checks on
 * the limits and on string lengths.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class IvrFailover
    {
        /// <summary>
        /// Starting at -1 fails Range(0, int.MaxValue), so an object whose CallsLimit and TimeLimit
        /// were never set fails validation, while setting 0 passes.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        [Required(AllowEmptyStrings = false)]
        [Range(0, int.MaxValue)]
        public int CallsLimit { get; set; } = -1;

        [DataMember(EmitDefaultValue = false)]
        [StringLength(256, ErrorMessage = "Announcement path is too long.")]
        public string Announcement { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [StringLength(10, ErrorMessage = "Maximum 10 characters is allowed.")]
        public string Digit { get; set; }

        /// <summary>
        /// These ints are omitted when 0, so an IvrId of 0 and an absent IvrId read back the same.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int IvrId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int OfferFrequency { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int QueueId { get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        [Required(AllowEmptyStrings = false)]
        [Range(0, int.MaxValue)]
        public int TimeLimit { get; set; } = -1;
    }
}
