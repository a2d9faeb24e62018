/*
 * Combines a default directory string with nested weight-time and historical-routing sections;
 * each member is omitted when null, and the 256-character limit applies only under DataAnnotations
 * validation.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    [DataContract]
    public class GlobalQueueDefaultSettings
    {
        [DataMember(EmitDefaultValue = false)]
        [StringLength(256)]
        public string DefaultDirectory { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public GlobalQueueWeightMaxTime QueueWeightMaxTime { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public GlobalHistoricalRouting HistoricalRouting { get; set; }
    }
}
