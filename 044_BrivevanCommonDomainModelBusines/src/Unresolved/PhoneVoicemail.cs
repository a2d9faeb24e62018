using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for PhoneVoicemail
    /// </summary>
    [DataContract]
    public class PhoneVoicemail
    {
        /// <summary>
        /// Nullable counts: null means unknown and is omitted, while zero is written because only
        /// null is the default.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? NewMessages { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? OldMessages { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? NewUrgentMessages { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? OldUrgentMessages { get; set; }
    }
}
