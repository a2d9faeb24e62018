/*
 * Describes one queue as a data contract: name, id, timing settings, open and subscription flags,
 * a colour, a backup ready count and lists of subscriptions, channels and users. Members are
 * omitted from serialized output while null and stay null when absent from input.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for queues
    /// </summary>
    [DataContract]
    public class Queue
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Id { get; set; }

        /// <summary>
        /// WarningSeconds and ServiceGoalSeconds are int?, so 0 is written and only null is
        /// dropped; nothing here requires one to be below the other.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? WarningSeconds { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Open { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Color { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Subscribed { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? BackupReady { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? ServiceGoalSeconds { get; set; }

        /// <summary>
        /// Null lists are omitted while empty lists are written, so absent and empty subscriptions
        /// stay distinguishable.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<QueueSubscription> Subscriptions { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<QueueChannel> Channels { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<QueueUser> Users { get; set; }
    }
}
