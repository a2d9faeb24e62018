/*
 * Orders users by office name, ignoring case under the current culture. Null or empty offices go
 * to the end, and display name decides when offices match or are both missing.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    public class OfficeNameOrdering : IComparer<User>
    {
        public int Compare(User x, User y)
        {
            int result;
            if (string.IsNullOrEmpty(x.Office))
            {
                if (string.IsNullOrEmpty(y.Office))
                    result = 0;
                else
                    result = 1;
            }
            else if (string.IsNullOrEmpty(y.Office))
            {
                result = -1;
            }
            else
                result = string.Compare(x.Office, y.Office, StringComparison.CurrentCultureIgnoreCase);

            // For example, two users in the same office are ranked by display name, also ignoring
            // case.
            if (result == 0)
            {
                return string.Compare(x.DisplayName, y.DisplayName, StringComparison.CurrentCultureIgnoreCase);
            }
            else
                return result;
        }
    }
}
