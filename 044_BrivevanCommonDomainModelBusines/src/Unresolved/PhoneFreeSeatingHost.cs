using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for Phone Free Seat Host
    /// </summary>
    [DataContract]
    public class PhoneFreeSeatingHost
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsActive { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        /// <summary>
        /// These flags describe the host's state as reported; nothing here computes them from other
        /// members.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? HasFreeSeatingCurrentHost { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? HasFreeSeatingGuestPhoneNumber { get; set; }
    }
}
