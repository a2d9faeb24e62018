/*
 * Sync scope settings. It holds how many days to sync backwards and forward, a reset type, a
 * full-sync time, a filter type, and a DN attribute with its value list and exclude flag. It also
 * has flags for non-AD users and right-to-left. Every value-type member is nullable, so unset
 * stays null rather than zero or false.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class ExchangeSynchronizationSyncSettings
    {
        [DataMember]
        public int? DaysToSyncBackwards { get; set; }

        [DataMember]
        public int? DaysToSyncForward { get; set; }

        [DataMember]
        public ExchangeSynchronizationSyncReloadType? ControlledReset { get; set; }

        [DataMember]
        public TimeSpan? TimeOfDayToFullSync { get; set; }

        [DataMember]
        public ExchangeSynchronizationSyncFilterType? SyncFilter { get; set; }

        [DataMember]
        public string DnAttribute { get; set; }

        [DataMember]
        public bool? DnExclude { get; set; }

        [DataMember]
        public List<string> DnAttributeValues { get; set; }

        [DataMember]
        public bool? AllowNonAdUsers { get; set; }

        [DataMember]
        public bool? RightToLeft { get; set; }
    }
}
