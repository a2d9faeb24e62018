/*
 * Describes one organization group node by its own Dn and display name plus those of its parent,
 * with a type and a child count; every member is omitted from serialized output while null.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for organization group
    /// </summary>
    [DataContract]
    public class OrganizationGroup
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string ParentDn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string ParentDisplayName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Dn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string DisplayName { get; set; }

        /// <summary>
        /// A null Type is dropped, but every enum value, including the one equal to zero, is
        /// written; likewise a ChildCount of 0 is kept.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public UserType? Type { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public long? ChildCount { get; set; }
    }
}
