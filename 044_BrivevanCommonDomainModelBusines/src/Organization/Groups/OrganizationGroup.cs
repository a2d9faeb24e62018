using System.Collections.Generic;
using Brivevan.Common.Domain.Model.Business.Organization.Persons;

namespace Brivevan.Common.Domain.Model.Business.Organization.Groups
{
    /// <summary>
    ///     Organization groups are groups that mirror groups from the backend
    /// </summary>
    public class OrganizationGroup : GroupBase
    {
        /// <summary>
        ///     Gets the parent group of the group
        /// </summary>
        public OrganizationGroup ParentGroup { get; }

        /// <summary>
        ///     Gets a list of child groups
        /// </summary>
        public List<OrganizationGroup> ChildGroups { get; } = new List<OrganizationGroup>();

        /// <summary>
        ///     Gets a list of child members (<seealso cref="User" />, <seealso cref="Contact" /> ...)
        /// </summary>
        public List<OrganizationElement> Members { get; } = new List<OrganizationElement>();
    }
}
