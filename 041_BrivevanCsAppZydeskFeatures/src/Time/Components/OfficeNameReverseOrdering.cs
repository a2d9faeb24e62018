/*
 * Reverses the office-name ordering by negating its result, so users without an office come first
 * and display-name ties run backwards.
 */
using System.Collections.Generic;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    public class OfficeNameReverseOrdering : IComparer<User>
    {
        public int Compare(User x, User y)
        {
            OfficeNameOrdering ro = new OfficeNameOrdering();
            return -1 * ro.Compare(x, y);
        }
    }
}
