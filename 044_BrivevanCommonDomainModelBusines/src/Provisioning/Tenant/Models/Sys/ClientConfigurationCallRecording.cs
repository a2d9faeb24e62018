/*
 * Holds call recording options: two e-mail strings, an always-record flag, a recording type and
 * two DTMF strings. All are optional and omitted from serialization while null.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Sys
{
    [DataContract]
    public class ClientConfigurationCallRecording
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CallRecordingSoundEmail { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CallRecordingNotifyEmail { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? AlwaysUseCallRecording { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public ClientConfigurationRecordingTypes? RecordingType { get; set; }

        /// <summary>
        /// RecordDTMF and KeepDTMF are plain strings, so no digit format is checked here and
        /// whatever text is set passes through unchanged.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string RecordDTMF { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string KeepDTMF { get; set; }

    }
}
