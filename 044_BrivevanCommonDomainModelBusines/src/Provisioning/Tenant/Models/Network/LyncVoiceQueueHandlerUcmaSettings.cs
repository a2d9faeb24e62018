/*
 * Settings for a voice queue handler service. It holds the host, server and client ports, a
 * trusted application URI, a certificate friendly name, a root directory path for audio files and
 * log file limits. All are nullable and omitted when null.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class LyncVoiceQueueHandlerUcmaSettings
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Host { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? Port { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? ClientPort { get; set; }

        /// <summary>
        /// Named without the App part that the chat handler and UCMA proxy classes use, so its
        /// serialized member name differs from theirs too.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string TrustedGloballyRoutableUaUri { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CertificateFriendlyName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string RootAudioDirectoryPath { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? LoggingFileCount { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? LoggingFileSizeInMb { get; set; }
    }
}
