/*
 * Gathers a queue's weekly opening times, one OpeningHoursDay per weekday, with lists of
 * OpeningRule exceptions and linked exception groups; every member is optional and left out when
 * null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    [DataContract]
    public class OpeningHours
    {
        /// <summary>
        /// With no Order set, DataContractSerializer writes members alphabetically, so Friday comes
        /// before Monday in output no matter how they are declared here.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public List<OpeningHoursExceptionGroupOnQueue> ExceptionGroups { get; set; }

        /// <summary>
        /// An empty list is not a default value and is still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public List<OpeningRule> Exceptions { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public OpeningHoursDay Friday { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public OpeningHoursDay Monday { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public OpeningHoursDay Saturday { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public OpeningHoursDay Sunday { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public OpeningHoursDay Thursday { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public OpeningHoursDay Tuesday { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public OpeningHoursDay Wednesday { get; set; }
    }
}
