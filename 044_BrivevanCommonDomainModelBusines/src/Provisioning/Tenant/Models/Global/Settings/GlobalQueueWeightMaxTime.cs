/*
 * Holds three nullable TimeSpan limits, omitted from output when null; for its fields ending in
 * Sec, GlobalSettingsFieldHelper writes a TimeSpan as TotalSeconds text, so two minutes becomes
 * "120".
 */
using System;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    [DataContract]
    public class GlobalQueueWeightMaxTime
    {
        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? QueueWeightMaxTimeMail { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? QueueWeightMaxTimeSocial { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan? QueueWeightMaxTimeCallback { get; set; }
    }
}
