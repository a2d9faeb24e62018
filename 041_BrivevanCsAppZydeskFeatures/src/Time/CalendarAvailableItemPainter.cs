/*
 * Turns a user's available-from time into short text for a grid cell and hands it to the base
 * string painter. Paint leaves the cell blank for empty items, for expanded rows other than the
 * first sub-row, and for times at or before now. Otherwise it picks a localized "more than a
 * month" label for DateTime.MaxValue, the time alone for today, the date alone at midnight, or the
 * date plus the time.
 */
using System;
using System.Text;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
	public class CalendarAvailableItemPainter : GridColumnStringPainter, IGridColumnPainter<AvailableFromItem>
    {
		LanguageConfig langconf;

        public CalendarAvailableItemPainter(DatepickerConfig datepickerconfig, LanguageConfig langconf)
        {
			this.langconf = langconf;
        }

		void IGridColumnPainter<AvailableFromItem>.Paint(AvailableFromItem u, IGridPaintEventArgs e)
		{
            // Only the first sub-row of an expanded row gets text, so the value is shown once per
            // user.
            if (!u.IsEmpty && (!e.IsExpanded || e.ExpandedIndex == 0))
            {
                DateTime dt = u.AvailableStart;
                                
                if (dt <= DateTime.Now)
                    return;

                if (dt == DateTime.MaxValue)
                    base.Paint(langconf.EntryString(LanguageIdentifiers.time_gantt_availablefrom_column_more_than_a_month, "More than a month"), e);
                else if (dt.Date.Equals(DateTime.Today))
                    base.Paint(PaintTime(dt), e);
                else if (dt.TimeOfDay.Equals(TimeSpan.Zero))
                    base.Paint(PaintDate(dt), e);
                else
                    base.Paint(PaintDateTime(dt), e);
            }
        }

        private string PaintDateTime(DateTime dt)
        {
            return String.Format("{0} {1}", PaintDate(dt), PaintTime(dt));
        }

        private string PaintDate(DateTime dt)
        {
            string dayLong = TimeHelper.getDayShort(dt);
            // Upper-cases only the first character of the day name, so "abc" becomes "Abc".
            dayLong = dayLong.Substring(0, 1).ToUpper() + dayLong.Substring(1);
            return dayLong + ", " + TimeHelper.FormatDateFullNoYear(dt);
        }

        private string PaintTime(DateTime dt)
        {
            StringBuilder sb = new StringBuilder();

            // Zero-pads hour and minute to two digits, so 9:05 becomes "09:05".
            if (dt.Hour < 10)
                sb.Append("0");
            sb.Append(dt.Hour);
            sb.Append(":");
            if (dt.Minute < 10)
                sb.Append("0");
            sb.Append(dt.Minute);

            return sb.ToString();
        }
    }
}
