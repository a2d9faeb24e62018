/*
 * Holds one day's opening and closing times and checks their order through IValidatableObject.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class OpeningHoursDay : IValidatableObject
    {
        [DataMember(EmitDefaultValue = true, IsRequired = false)]
        public System.DateTime? From{ get; set; }

        [DataMember(EmitDefaultValue = true, IsRequired = false)]
        public System.DateTime? To { get; set; }

        /// <summary>
        /// Errors on both members only when both are set and From is later, as with From 17:00 and
        /// To 08:00 on the same date; equal times pass, and a missing one skips the check.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (From.HasValue && To.HasValue && From > To)
            {
                yield return new ValidationResult("To must be greater than From", new[] { "From", "To" });
            }
        }
    }
}
