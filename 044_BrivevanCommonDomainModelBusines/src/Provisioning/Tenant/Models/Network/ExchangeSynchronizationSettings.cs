/*
 * Top-level synchronization settings: host, absence port, log file count and size, and a list of
 * configurations.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    ///     Exchange Synchronization Settings
    /// </summary>
    [DataContract]
    public class ExchangeSynchronizationSettings
    {
        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public int? AbsencePort { get; set; }

        [DataMember]
        public int? LogFileCount { get; set; }

        [DataMember]
        public int? LogFileSizeInMb { get; set; }

        /// <summary>
        /// Each entry carries its own installation settings with the same four fields; this class
        /// copies no values between the two levels.
        /// </summary>
        [DataMember]
        public List<ExchangeSynchronizationConfiguration> Configurations { get; set; }
    }
}
