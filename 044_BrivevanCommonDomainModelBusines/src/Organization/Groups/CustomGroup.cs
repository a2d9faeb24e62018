using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization.Groups
{
    /// <summary>
    ///     A group owned by a person.
    /// </summary>
    [DataContract]
    public class CustomGroup : GroupBase
    {
        /// <summary>
        ///     Gets or sets the identifier of the owner
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Owner { get; set; }

        /// <summary>
        ///     Gets the identifiers of the members
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public List<Guid> Members { get; private set; } = new List<Guid>();

        /// <summary>
        ///     Gets the identifiers of the child groups
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public List<Guid> ChildGroups { get; private set; } = new List<Guid>();
    }
}
