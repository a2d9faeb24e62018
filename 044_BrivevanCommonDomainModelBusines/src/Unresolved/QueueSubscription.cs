using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for queue subscription
    /// </summary>
    [DataContract]
    public class QueueSubscription
    {
        /// <summary>
        /// Identifies the subscriber by Dn; Type is a free string.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string UserDn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Type { get; set; }
    }
}
