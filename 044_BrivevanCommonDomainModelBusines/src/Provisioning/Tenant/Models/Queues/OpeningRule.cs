/*
 * Describes one opening-hours rule: a From and To moment, whether the queue is open in it, a
 * priority, an IsDate flag and an optional recurrence and weekday.
 */
using static Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.OpeningHourExceptionEnums;
using Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Enums.Queue;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class OpeningRule
    {
        /// <summary>
        /// FromDay and ToDay are read-only and excluded from serialization, so they are recomputed
        /// from From and To after each load; a From falling on a Monday gives DayOfWeek.Monday.
        /// </summary>
        [IgnoreDataMember]
        public DayOfWeek FromDay
        {
            get
            {
                return From.DayOfWeek;
            }
        }

        [IgnoreDataMember]
        public DayOfWeek ToDay
        {
            get
            {
                return To.DayOfWeek;
            }
        }

        [DataMember]
        [Required]
        public DateTime From { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public bool IsDate { get; set; }

        /// <summary>
        /// IsRequired makes deserialization fail when IsOpen is missing, and EmitDefaultValue true
        /// writes false, so a closed rule is always explicit.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        [Required]
        public bool IsOpen { get; set; }

        [DataMember]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Exception priority is mandatory.")]
        public int Priority { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Recurrence Recurrence { get; set; }

        [DataMember]
        [Required(AllowEmptyStrings = false, ErrorMessage = "To is mandatory, and has to be lower than \'From\'")]
        public DateTime To { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public DayEnum? Weekday { get; set; }
    }
}
