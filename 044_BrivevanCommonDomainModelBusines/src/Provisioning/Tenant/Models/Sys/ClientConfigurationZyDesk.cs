/*
 * Holds ZyDesk client options: two permission flags, an update address, two log file limits and a
 * support e-mail. All are optional and dropped from serialization while null.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class ClientConfigurationZyDesk
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? AllowZyDeskPasswordClient { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? AutogenerateZyDeskUsers { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string UpdateAddress { get; set; }

        /// <summary>
        /// The two log limits are plain nullable ints with no bounds here. A 0 counts as set and is
        /// serialized; only null is left out.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? LogFileSizeInKb { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? NoOfLogFiles { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string SupportEmail { get; set; }

    }
}
