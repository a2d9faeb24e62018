using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for organization level
    /// </summary>
    [DataContract]
    public class OrganizationGroupLevel
    {
        /// <summary>
        /// A non-nullable long, so level 0 counts as the default and is left out of the output.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public long Level { get; set; }

        /// <summary>
        /// Dn identifies the entry; DisplayName is the readable label.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Dn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string DisplayName { get; set; }
    }
}
