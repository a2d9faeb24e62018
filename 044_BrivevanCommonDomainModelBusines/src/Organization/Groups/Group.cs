using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Brivevan.Common.Domain.Model.Business.Organization.Groups
{
    /// <summary>
    ///     A group referencing its members and child groups by identifier.
    /// </summary>
    [DataContract]
    public class Group : GroupBase
    {
        /// <summary>
        ///     Gets or sets the identifiers of the members
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public List<Guid> Members { get; set; }

        /// <summary>
        ///     Gets or sets the identifiers of the child groups
        /// </summary>
        [DataMember]
        [DefaultValue(null)]
        public List<Guid> ChildGroups { get; set; }
    }
}
