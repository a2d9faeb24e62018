using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for Forward
    /// </summary>
    [DataContract]
    public class Forward
    {
        /// <summary>
        /// Without EmitDefaultValue = false, a null Type is always written explicitly, unlike the
        /// other members.
        /// </summary>
        [DataMember]
        public ForwardType? Type { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Target { get; set; }

        /// <summary>
        /// Level is a string, so any ordering or numeric meaning is left to the reader.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Level { get; set; }
    }
}
