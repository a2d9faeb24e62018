/*
 * Supplies IComparer<User> sorters for the colleague list: one per text field, plus a reversed
 * twin for each. FieldOrdering does the comparing, and each subclass only picks the field through
 * Field. ReverseOrdering<T> creates its own T and negates every result, so the reversed order also
 * flips the display-name tie-break and puts empty values first.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// Sorts colleagues by one text field, case-insensitive in the current culture, as
    /// DepartmentOrdering does: empty values go last and equal values are ordered by display name.
    /// </summary>
    public abstract class FieldOrdering : IComparer<User>
    {
        /// <summary>
        /// Returns the text to compare for one user; Compare treats null and empty alike.
        /// </summary>
        protected abstract string Field(User user);

        public int Compare(User x, User y)
        {
            string a = Field(x);
            string b = Field(y);
            int result;
            // Empty sorts after non-empty. With a empty and b "Sales", result is 1, so x goes
            // behind y. Two empty values count as equal and fall through to the tie-break.
            if (string.IsNullOrEmpty(a))
                result = string.IsNullOrEmpty(b) ? 0 : 1;
            else if (string.IsNullOrEmpty(b))
                result = -1;
            else
                result = string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
            // Only a tie on the field reaches the display-name comparison, so two users with title
            // "Lead" come out in name order. Users equal in both field and name compare as 0.
            return result != 0 ? result : string.Compare(x.DisplayName, y.DisplayName, StringComparison.CurrentCultureIgnoreCase);
        }
    }

    /// <summary>
    /// The opposite order of T, empty values first.
    /// </summary>
    public abstract class ReverseOrdering<T> : IComparer<User> where T : IComparer<User>, new()
    {
        /// <summary>
        /// One instance is made per comparer through the new() constraint, so T needs a public
        /// parameterless constructor.
        /// </summary>
        private readonly T ordering = new T();

        public int Compare(User x, User y)
        {
            // Negating turns 1 into -1 and -1 into 1, while 0 stays 0, so ties remain ties in the
            // reversed order.
            return -1 * ordering.Compare(x, y);
        }
    }

    public class DisplayNameOrdering : FieldOrdering { protected override string Field(User u) { return u.DisplayName; } }
    public class ReversetOrdering : ReverseOrdering<DisplayNameOrdering> { }
    public class DepartmentReverseOrdering : ReverseOrdering<DepartmentOrdering> { }
    /// <summary>
    /// Compares the keyword text as stored, while KeywordsSortedOrdering below compares what
    /// GetSortedKeywords returns.
    /// </summary>
    public class KeywordsOrdering : FieldOrdering { protected override string Field(User u) { return u.UserAlt.Keywords; } }
    public class KeywordsReverseOrdering : ReverseOrdering<KeywordsOrdering> { }
    public class KeywordsSortedOrdering : FieldOrdering { protected override string Field(User u) { return u.UserAlt.GetSortedKeywords(); } }
    public class KeywordsSortedReverseOrdering : ReverseOrdering<KeywordsSortedOrdering> { }
    public class ManagerOrdering : FieldOrdering { protected override string Field(User u) { return u.Manager; } }
    public class ManagerReverseOrdering : ReverseOrdering<ManagerOrdering> { }
    public class SmtpOrdering : FieldOrdering { protected override string Field(User u) { return u.SmtpAddress; } }
    public class SmtpReverseOrdering : ReverseOrdering<SmtpOrdering> { }
    public class TitleOrdering : FieldOrdering { protected override string Field(User u) { return u.Title; } }
    public class TitleReverseOrdering : ReverseOrdering<TitleOrdering> { }
    public class OfficePhonenumberOrdering : FieldOrdering { protected override string Field(User u) { return u.OfficePhonenumber; } }
    public class OfficePhonenumberReverseOrdering : ReverseOrdering<OfficePhonenumberOrdering> { }
    public class MobilePhonenumberOrdering : FieldOrdering { protected override string Field(User u) { return u.MobilePhonenumber; } }
    public class MobilePhonenumberReverseOrdering : ReverseOrdering<MobilePhonenumberOrdering> { }
    public class LyncNumberOrdering : FieldOrdering { protected override string Field(User u) { return u.LyncNumber; } }
    public class LyncNumberReverseOrdering : ReverseOrdering<LyncNumberOrdering> { }
    public class ShortPhonenumberOrdering : FieldOrdering { protected override string Field(User u) { return u.ShortPhonenumber; } }
    public class ShortPhonenumberReverseOrdering : ReverseOrdering<ShortPhonenumberOrdering> { }
    public class CompanyOrdering : FieldOrdering { protected override string Field(User u) { return u.Company; } }
    public class CompanyReverseOrdering : ReverseOrdering<CompanyOrdering> { }
    public class Custom01Ordering : FieldOrdering { protected override string Field(User u) { return u.Custom01; } }
    public class Custom01ReverseOrdering : ReverseOrdering<Custom01Ordering> { }
}
