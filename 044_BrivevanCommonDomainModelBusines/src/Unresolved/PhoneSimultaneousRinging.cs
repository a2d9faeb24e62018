using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for PhoneSimultaneousRing
    /// </summary>
    [DataContract]
    public class PhoneSimultaneousRinging
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsActive { get; set; }

        /// <summary>
        /// Nullable: null omits the setting, while false is written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsRingIfBusy { get; set; }

        /// <summary>
        /// The misspelled name is also the contract member name, so renaming it changes the wire
        /// format unless DataMember Name is set.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        // Refactoring needed:
        // ReSharper disable once InconsistentNaming
        public List<PhoneSimultaneousRingingAddress> SimultaneousRingningAddresss { get; set; }
    }
}
