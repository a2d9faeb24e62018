/*
 * Pairs a language and a number as strings. Each is omitted from the serialized output while null.
 */
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Audio
{
    [DataContract]
    public class VoiceRecordingDialIn
    {
        [DataMember(EmitDefaultValue = false)]
        public string Language { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string Number { get; set; }
    }
}
