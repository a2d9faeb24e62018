using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for SafeLogout
    /// </summary>
    [DataContract]
    public class SafeLogout
    {
        /// <summary>
        /// The suppression covers only a naming warning; the member name stays part of the wire
        /// contract.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        // Refactoring needed:
        // ReSharper disable once InconsistentNaming
        public bool? IsLogoutSafe { get; set; }

        /// <summary>
        /// Nullable: null omits the member, while false is written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Owner { get; set; }

        /// <summary>
        /// Reasons are plain strings; an empty list is written, and null is omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string> Reasons { get; set; }
    }
}
