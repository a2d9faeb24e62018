/*
 * General user proxy settings: connection type, contact update interval, log file count and
 * per-file size in megabytes. Each is nullable and omitted when unset.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class LyncUserProxyGeneral
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public LyncConnectionType? ConnectionType { get; set; }

        /// <summary>
        /// A TimeSpan, e.g. 00:05:00 for five minutes, so no separate unit field is needed.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public TimeSpan? UpdateContactsInterval { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? LoggingFileCount { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? LoggingFileSizeInMb { get; set; }
    }
}
