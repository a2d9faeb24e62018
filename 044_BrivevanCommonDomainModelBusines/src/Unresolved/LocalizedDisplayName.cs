using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for LocalizedDisplayName
    /// </summary>
    [DataContract]
    public class LocalizedDisplayName
    {
        /// <summary>
        /// Pairs a language with a display name; the format of the language value is not checked.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Language { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string DisplayName { get; set; }
    }
}
