/*
 * Holds two optional client feature flags, ShowActivities and UseInternalAbsenceOnly. A null flag
 * is omitted when serialized, while an explicit false is kept.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class ClientConfigurationClientFeatures
    {

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? ShowActivities { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? UseInternalAbsenceOnly { get; set; }

    }
}
