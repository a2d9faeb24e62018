/*
 * Fills a grid cell with the subjects of the calendar items a user is in right now, joined with
 * commas. Paint gets the items from ItemsNow, which yields nothing unless today lies in the item
 * painter's periods. Otherwise it yields each item that has an active category, lies in those
 * periods and spans the current moment. ToString joins the subjects in one builder that every call
 * reuses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    public class CalendarItemSubjectPainter : GridColumnStringPainter, IGridColumnPainter<CalendarUser>
    {
        private StringBuilder sb = new StringBuilder();
        private CalendarItemPainter itempainter;

        public CalendarItemSubjectPainter(CalendarItemPainter itempainter)
        {
            this.itempainter = itempainter;
        }

        public void Paint(CalendarUser user, IGridPaintEventArgs e)
        {
            if (user != null)
            {
                Paint(ToString(ItemsNow(user, e)), e);
            }
        }

        private string ToString(IEnumerable<CalendarItem> items)
        {
            // The builder is a shared field, so it is cleared before each join.
            sb.Length = 0;

            foreach (CalendarItem item in items)
            {
                // A separator goes before every subject except the first, giving "A, B".
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }

                sb.Append(item.Subject);
            }

            return sb.ToString();
        }

        private IEnumerable<CalendarItem> ItemsNow(CalendarUser user, IGridPaintEventArgs e)
        {
            DateTime now = DateTime.Now;

            if (itempainter.IsInPeriods(DateTime.Today))
            {
                foreach (CalendarItem item in user.CalendarItems)
                {
                    if (itempainter.HasActiveCategory(item) && itempainter.IsInPeriods(item))
                    {
                        if (item.Spans(now))
                        {
                            yield return item;
                        }
                    }
                }
            }
        }
    }
}
