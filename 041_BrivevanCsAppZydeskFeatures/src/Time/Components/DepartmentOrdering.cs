/*
 * Orders users by department, ignoring case under the current culture. Users with a null or empty
 * department go after all others, and users in the same department are ranked by display name.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    public class DepartmentOrdering : IComparer<User>
    {
        public int Compare(User x, User y)
        {
            int result;
            // A null or empty department sorts last. Two such users count as equal here, so their
            // display names decide the order.
            if (string.IsNullOrEmpty(x.Department))
            {
                if (string.IsNullOrEmpty(y.Department))
                    result = 0;
                else
                    result = 1;
            }
            else if (string.IsNullOrEmpty(y.Department))
            {
                result = -1;
            }
            else
                result = string.Compare(x.Department, y.Department, StringComparison.CurrentCultureIgnoreCase);

            // Reached for the same department or both departments missing.
            if (result == 0)
            {
                return string.Compare(x.DisplayName, y.DisplayName, StringComparison.CurrentCultureIgnoreCase);
            }
            else
                return result;
        }
    }
}
