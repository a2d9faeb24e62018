/*
 * Nests the audio settings with one nullable flag; both are omitted from output when null, so an
 * absent section deserializes as null.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Global.Settings
{
    [DataContract]
    public class GlobalOutgoingCalls
    {
        [DataMember(EmitDefaultValue = false)]
        public GlobalAudioSettings AudioSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool? DialUsingQueueNumberEnable { get; set; }
    }
}
