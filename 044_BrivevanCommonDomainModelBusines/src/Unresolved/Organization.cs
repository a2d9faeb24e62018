using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Unresolved
{
    /// <summary>
    /// Refactoring in progress, class will be made internal after release
    /// Data class for Organization
    /// </summary>
    [DataContract]
    public class Organization
    {
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public string Name { get; set; }

        /// <summary>
        /// Members are referenced by id strings, not by embedded objects.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<string> UserIds { get; set; }

        /// <summary>
        /// Nests the same type, so the structure is recursive; a null list ends a branch and is
        /// omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DefaultValue(null)]
        public List<Organization> OrganizationGroups { get; set; }
    }
}
