#region

using System.ComponentModel;
using System.Runtime.Serialization;

#endregion

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for phone numbers
    /// </summary>
    [DataContract]
    public class PhoneNumber
    {
        /// <summary>
        /// Type is a free string paired with Number; no set of types is enforced.
        /// </summary>
        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string Type { get; set; }

        [DefaultValue(null)]
        [DataMember(EmitDefaultValue = false)]
        public string Number { get; set; }
    }
}
