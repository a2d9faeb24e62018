using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for queue result
    /// </summary>
    [DataContract]
    public class QueueResult
    {
        /// <summary>
        /// Queues and Users sit side by side; each Queue may also carry its own Users list.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<Queue> Queues { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<QueueUser> Users { get; set; }
    }
}
