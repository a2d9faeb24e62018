using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for ReasonCodeResultQueueReasonCode
    /// </summary>
    [DataContract]
    public class ReasonCodeResultQueueReasonCode
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        /// <summary>
        /// Codes grouped under a name; duplicates are not prevented here.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string> Codes { get; set; }
    }
}
