using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for SimultaneousRingningAddress
    /// </summary>
    [DataContract]
    public class PhoneSimultaneousRingingAddress
    {
        /// <summary>
        /// A null value is omitted, so "not supplied" stays distinct from false.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public bool? IsConfirmAnswer { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string PhoneAddress { get; set; }
    }
}
