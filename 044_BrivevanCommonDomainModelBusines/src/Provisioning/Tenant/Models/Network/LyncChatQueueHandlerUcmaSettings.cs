/*
 * Settings for a chat queue handler service. It holds the host, server and client ports, a trusted
 * application URI and certificate friendly name, and a relay endpoint with its password. It also
 * holds log file limits and two metadata flags. Every member is nullable and marked
 * EmitDefaultValue = false, so unset values are left out when serialized.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class LyncChatQueueHandlerUcmaSettings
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

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string TrustedAppGloballyRoutableUaUri { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string CertificateFriendlyName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string RelayEndpointUri { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string RelayPassword { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? LoggingFileCount { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? LoggingFileSizeInMb { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsMetaDataEnabled { get; set; }

        /// <summary>
        /// Kept separate from IsMetaDataEnabled. Both are nullable, so each can be true, false or
        /// unset independently of the other.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? SendMetaDataAsChatMessage { get; set; }
    }
}
