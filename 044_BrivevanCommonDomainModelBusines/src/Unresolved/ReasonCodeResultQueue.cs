/*
 * Groups a queue's name, two reason code flags and its named reason code lists; every member is
 * omitted from serialized output while null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for ReasonCodeResultQueue
    /// </summary>
    [DataContract]
    public class ReasonCodeResultQueue
    {
        /// <summary>
        /// Name has no DefaultValue attribute, but it is still dropped when null because
        /// EmitDefaultValue is false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? ReasonCodesMultiple { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? ReasonCodesForce { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<ReasonCodeResultQueueReasonCode> ReasonCodes { get; set; }
    }
}
