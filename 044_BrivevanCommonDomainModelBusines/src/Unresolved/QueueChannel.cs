using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for queue channel
    /// </summary>
    [DataContract]
    public class QueueChannel
    {
        /// <summary>
        /// The meaning of ZyTag is not given here; it is carried as an opaque string.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string ZyTag { get; set; }

        /// <summary>
        /// Nullable so a channel without a call time omits the member.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public DateTime? CallTime { get; set; }
    }
}
