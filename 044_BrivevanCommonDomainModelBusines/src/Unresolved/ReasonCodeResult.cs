using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for ReasonCodeResult
    /// </summary>
    [DataContract]
    public class ReasonCodeResult
    {
        /// <summary>
        /// Standby and logout codes are kept in separate lists; null lists are omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string> ReasonCodesStandby { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string> ReasonCodesLogout { get; set; }

        /// <summary>
        /// Per-queue settings; the global lists above are not merged into them here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<ReasonCodeResultQueue> Queues { get; set; }
    }
}
