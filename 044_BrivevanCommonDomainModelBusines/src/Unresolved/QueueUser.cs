using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for QueueUser
    /// </summary>
    [DataContract]
    public class QueueUser
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        /// <summary>
        /// UserId and UserDn are separate identifiers, and neither is derived from the other here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string UserId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string State { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        // Refactoring needed:
        // ReSharper disable once InconsistentNaming
        public string UserDn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        // Refactoring needed:
        // ReSharper disable once InconsistentNaming
        public string DeviceType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<QueueChannel> Channels { get; set; }

        /// <summary>
        /// Subscriptions are plain strings here, unlike the QueueSubscription objects on Queue.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string> Subscriptions { get; set; }
    }
}
