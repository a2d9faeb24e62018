/*
 * Orders users by organization, ignoring case under the current culture. Null or empty
 * organizations go last, and display name settles organizations that are equal or both missing.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    public class OrganizationOrdering : IComparer<User>
    {
        public int Compare(User x, User y)
        {
            int result;
            if (string.IsNullOrEmpty(x.Organization))
            {
                if (string.IsNullOrEmpty(y.Organization))
                    result = 0;
                else
                    result = 1;
            }
            else if (string.IsNullOrEmpty(y.Organization))
            {
                // Only y lacks an organization here, so x sorts ahead of it. This mirrors the 1
                // returned when only x lacks one.
                result = -1;
            }
            else
                result = string.Compare(x.Organization, y.Organization, StringComparison.CurrentCultureIgnoreCase);

            if (result == 0)
            {
                return string.Compare(x.DisplayName, y.DisplayName, StringComparison.CurrentCultureIgnoreCase);
            }
            else
                return result;
        }
    }
}
