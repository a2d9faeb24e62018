/*
 * Synchronization settings for Google. It holds the host, access port, sync time and delay, start
 * and end filter values, and the list of provider configurations. Every member is nullable and
 * omitted from output when null.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Network
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract]
    public class GoogleSynchronization
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Host { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? AccessPort { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public TimeSpan? SyncTime { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? SyncDelay { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? StartFilterDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? EndFilterDate { get; set; }

        /// <summary>
        /// Each element is a GoogleProviderConfiguration. An empty list is still written; only null
        /// is omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<GoogleProviderConfiguration> Providers { get; set; }
    }
}
