/*
 * Inverts the organization ordering by negating its result, so users with no organization come
 * first and display names sort in descending order.
 */
using System.Collections.Generic;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    public class OrganizationReverseOrdering : IComparer<User>
    {
        public int Compare(User x, User y)
        {
            OrganizationOrdering ro = new OrganizationOrdering();
            return -1 * ro.Compare(x, y);
        }
    }
}
