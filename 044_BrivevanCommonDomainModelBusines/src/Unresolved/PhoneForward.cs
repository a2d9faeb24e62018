using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for PhoneForward
    /// </summary>
    [DataContract]
    public class PhoneForward
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? Active { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Target { get; set; }

        /// <summary>
        /// A nullable ring count; null omits it, while zero is still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public int? NumberOfRings { get; set; }

        /// <summary>
        /// Null means not supplied; false is written explicitly.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? RingSplash { get; set; }
    }
}
