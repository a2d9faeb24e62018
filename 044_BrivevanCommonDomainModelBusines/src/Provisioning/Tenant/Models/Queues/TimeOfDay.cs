/*
 * An hour and minute pair, both written even when 0, and no range check stops values such as 25
 * hours.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class TimeOfDay
    {
        [DataMember(EmitDefaultValue = true)]
        public int Hours { get; set; }

        [DataMember(EmitDefaultValue = true)]
        public int Minutes { get; set; }
    }
}
