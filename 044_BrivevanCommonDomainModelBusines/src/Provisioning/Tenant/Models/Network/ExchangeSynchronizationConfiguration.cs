/*
 * A named synchronization configuration that groups five optional sections: installation, Exchange
 * connection, sync, privacy, and include/exclude settings.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.Runtime.Serialization;

    /// <summary>
    ///     Exchange Synchronization Configuration
    /// </summary>
    [DataContract]
    public class ExchangeSynchronizationConfiguration
    {
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// EmitDefaultValue = false makes the serializer omit a null section instead of writing it,
        /// so a reader gets null for any section left out.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public ExchangeSynchronizationInstallationSettings InstallationSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public ExchangeSynchronizationExchangeSettings ExchangeSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public ExchangeSynchronizationSyncSettings SyncSettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public ExchangeSynchronizationPrivacySettings PrivacySettings { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public ExchangeSynchronizationIncludeAndExcludeSettings IncludeAndExcludeSettings { get; set; }
    }
}
