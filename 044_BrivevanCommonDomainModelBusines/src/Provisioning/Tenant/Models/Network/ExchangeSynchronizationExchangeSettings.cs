/*
 * Connection settings for the Exchange side of a synchronization. It holds three feature flags,
 * the service URI, a domain and sync account credentials, the host name and version text, and a
 * callback URI. It also holds two enum-typed method choices and the incremental sync interval.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class ExchangeSynchronizationExchangeSettings
    {
        [DataMember]
        public bool? IsAutoDiscoveryEnabled { get; set; }

        [DataMember]
        public bool? IsCasAnchoringEnabled { get; set; }

        [DataMember]
        public bool? IsEnforceCertificateEnabled { get; set; }

        [DataMember]
        public string ExchangeServiceUri { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string SyncUserName { get; set; }

        [DataMember]
        public string SyncUserPassword { get; set; }

        [DataMember]
        public string ExchangeHostName { get; set; }

        [DataMember]
        public string ExchangeVersion { get; set; }

        [DataMember]
        public string CallbackUri { get; set; }

        [DataMember]
        public ExchangeSynchronizationUserRightsMethod? UserRightsMethod { get; set; }

        [DataMember]
        public ExchangeSynchronizationSyncMethod? SyncMethod { get; set; }

        /// <summary>
        /// Nullable, so a missing value stays distinct from a zero interval. A TimeSpan carries its
        /// own unit, e.g. 15 minutes rather than a bare number.
        /// </summary>
        [DataMember]
        public TimeSpan? IncrementalSyncTimer { get; set; }
    }
}
