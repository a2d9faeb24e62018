using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for Free Seat Host
    /// </summary>
    [DataContract]
    public class FreeSeatingHost
    {
        /// <summary>
        /// Nullable so that an unknown state is omitted instead of reported as inactive.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsActive { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Id { get; set; }

        // FreeSeatingHost

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public DateTime? GuestAssociationTime { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string GuestPhoneNumber { get; set; }
    }
}
