/*
 * Installation settings for one configuration: an enable flag, host, absence port, log file count
 * and per-file size in megabytes. Each is nullable, so unset stays distinct from zero.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ExchangeSynchronizationInstallationSettings
    {
        [DataMember]
        public bool? IsEnabled { get; set; }

        [DataMember]
        public string Host { get; set; }

        [DataMember]
        public int? AbsencePort { get; set; }

        [DataMember]
        public int? LogFileCount { get; set; }

        [DataMember]
        public int? LogFileSizeInMb { get; set; }
    }
}
