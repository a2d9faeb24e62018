/*
 * Turns a calendar user's items into a tree of details entries for display. The tree has one outer
 * group titled with a localized label, one sub-group per run of adjacent items sharing the same
 * begin and end dates, and one key/value entry per item. ToDetails(CalendarUser) finds the runs,
 * CreateGroup builds each run's date caption, and the private ToDetails(CalendarItem) builds each
 * entry. That entry's double click is wired to OpenAppointment, which asks the active mail client
 * to open the item. The font and back colour set through the write-only properties go to every
 * group and entry built after they are set.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Time {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    
    using Brivevan.Cs.App.Zydesk.Features.Language.Config;
    using Brivevan.Cs.Lib.Data;
    using Brivevan.Cs.Lib.Net.Mail;
    using Brivevan.Cs.Lib.Windows.Forms;
    using Brivevan.Cs.Mod.Calendar;
    using Brivevan.Cs.Mod.Form;
    using Brivevan.Cs.Mod.User;

    public class DetailsTransformer : Brivevan.Cs.Lib.Windows.Forms.IDetails<CalendarUser> {
        /// <summary>
        /// Default font for groups and entries until DetailsFont replaces it.
        /// </summary>
        private Font detailsFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);

        public Font DetailsFont {
            set {
                this.detailsFont = value;
            }
        }

        private Color backColor = Color.White;

        public Color BackColor {
            set {
                this.backColor = value;
            }
        }

        private const string logId = "DetailsTransformer";

        private MailClient mailClient = null;
        /// <summary>
        /// Localized title of the outer group, looked up once in the constructor.
        /// </summary>
        private string calendarItems;
        private LanguageConfig langconf;
        private UserProvider userprovider;

        public DetailsTransformer(MailClient mailClient, LanguageConfig lang, UserProvider userprovider) {
            this.mailClient = mailClient;
            this.calendarItems = lang.EntryString(LanguageIdentifiers.time_calendar_details_calendar_items);
            this.langconf = lang;
            this.userprovider = userprovider;
        }

        /// <summary>
        /// Iterator, so nothing runs until the result is enumerated. Runs are found by adjacency,
        /// not by sorting. For example, items on days A, A, B, A give three sub-groups: [A, A],
        /// [B], [A].
        /// </summary>
        public IEnumerable<Details> ToDetails(CalendarUser cItem) {
            List<CalendarItem> items = new List<CalendarItem>(cItem.CalendarItems);

            if (items.Count > 0) {
                // group items by date
                DateTime currentPeriodBegin = items[0].PeriodBegin;
                DateTime currentPeriodEnd = items[0].PeriodEnd;
                List<CalendarItem> currentItems = new List<CalendarItem>();
                List<Details> _details = new List<Details>();
                foreach (CalendarItem item in items) {
                    // Both the begin date and the end date must match, so a multi-day item only
                    // joins items that span the same dates. Times of day are ignored.
                    if (item.PeriodBegin.Date.Equals(currentPeriodBegin.Date) && item.PeriodEnd.Date.Equals(currentPeriodEnd.Date)) {
                        currentItems.Add(item);
                    } else {
                        // The current run is closed before this item starts a new one. The first
                        // item always matches the starting dates, so it opens the first run.
                        _details.Add(this.CreateGroup(currentItems));
                        currentItems.Clear();
                        currentItems.Add(item);
                        currentPeriodBegin = item.PeriodBegin;
                        currentPeriodEnd = item.PeriodEnd;
                    }
                }
                // Flushes the last run. Items is non-empty here, so the run holds at least one
                // item and CreateGroup can read items[0].
                _details.Add(CreateGroup(currentItems));
                yield return new DetailsGroup(calendarItems, _details, detailsFont, backColor);
            } else {
                // With no items the outer group is still returned, with its title and no children.
                yield return new DetailsGroup(calendarItems, GetCalendarItemDetails(items), detailsFont, backColor);
            }
        }

        /// <summary>
        /// The caption comes from the first item of the run only. It is one date when begin and end
        /// fall on the same day, otherwise "begin - end". Needs a non-empty list.
        /// </summary>
        private Details CreateGroup(List<CalendarItem> items) {
            string periodstr;
            if (items[0].PeriodBegin.Date == items[0].PeriodEnd.Date) {
                periodstr = DateToString(items[0].PeriodBegin);
            } else {
                periodstr = DateToString(items[0].PeriodBegin) + " - " + DateToString(items[0].PeriodEnd);
            }
            return new DetailsGroup(periodstr, GetCalendarItemDetails(items), detailsFont, backColor);
        }

        /// <summary>
        /// Lazily yields one entry per item, in the given order.
        /// </summary>
        private IEnumerable<Details> GetCalendarItemDetails(IEnumerable<CalendarItem> items) {
            foreach (CalendarItem item in items) {
                yield return this.ToDetails(item);
            }
        }

        /// <summary>
        /// The key is the item's time span as "HH:mm:ss - HH:mm:ss" and the value is its subject.
        /// The item itself is passed along so OpenAppointment can get it back from the double-click
        /// event's Tag.
        /// </summary>
        private Details ToDetails(CalendarItem cItem) {
            StringBuilder sb1 = new StringBuilder();
            sb1.Append(this.TimeToString(cItem.PeriodBegin));
            sb1.Append(" - ");
            sb1.Append(this.TimeToString(cItem.PeriodEnd));
            GScaleIcon icon = null;
            return new DetailsKeyValue(cItem, sb1.ToString(), cItem.Subject, icon, new DetailsDoubleClickEventHandler(this.OpenAppointment), detailsFont, backColor);
        }

        /// <summary>
        /// Formats as "&lt;localized weekday&gt;, year-month-day". Month and day are zero-padded to
        /// two digits and the year is not padded; month 3, day 9 ends in "-03-09".
        /// </summary>
        private String DateToString(DateTime dt) {
            StringBuilder sb = new StringBuilder();
            string d = toString(dt.DayOfWeek);
            sb.Append(d);
            sb.Append(", ");
            sb.Append(dt.Year);
            sb.Append("-");
            if (dt.Month < 10) {
                sb.Append("0");
            }
            sb.Append(dt.Month);
            sb.Append("-");
            if (dt.Day < 10) {
                sb.Append("0");
            }
            sb.Append(dt.Day);
            return sb.ToString();
        }

        /// <summary>
        /// Maps each weekday to its localized full name. The trailing return is reached only for a
        /// value outside the seven DayOfWeek members.
        /// </summary>
        private string toString(DayOfWeek day) {
            switch (day) {
                case DayOfWeek.Monday:
                    return this.langconf.EntryString(LanguageIdentifiers.calendar_full_monday);
                case DayOfWeek.Tuesday:
                    return this.langconf.EntryString(LanguageIdentifiers.calendar_full_tuesday);
                case DayOfWeek.Wednesday:
                    return this.langconf.EntryString(LanguageIdentifiers.calendar_full_wednesday);
                case DayOfWeek.Thursday:
                    return this.langconf.EntryString(LanguageIdentifiers.calendar_full_thursday);
                case DayOfWeek.Friday:
                    return this.langconf.EntryString(LanguageIdentifiers.calendar_full_friday);
                case DayOfWeek.Saturday:
                    return this.langconf.EntryString(LanguageIdentifiers.calendar_full_saturday);
                case DayOfWeek.Sunday:
                    return this.langconf.EntryString(LanguageIdentifiers.calendar_full_sunday);
            }
            return "Octeday";
        }

        /// <summary>
        /// 24-hour time with every field zero-padded to two digits; 9 h 5 min 0 s gives "09:05:00".
        /// </summary>
        private String TimeToString(DateTime dt) {
            StringBuilder sb = new StringBuilder();
            if (dt.Hour < 10)
                sb.Append("0");
            sb.Append(dt.Hour);
            sb.Append(":");
            if (dt.Minute < 10)
                sb.Append("0");
            sb.Append(dt.Minute);
            sb.Append(":");
            if (dt.Second < 10)
                sb.Append("0");
            sb.Append(dt.Second);
            return sb.ToString();
        }

        /// <summary>
        /// Tags that are not calendar items are ignored. The id passed depends on the concrete
        /// client type: XeIdLong for Outlook, UnID for Notes. Any other client type opens nothing
        /// but still reaches the success log. Any exception from the user lookup or from opening is
        /// logged and shown to the user in a message box.
        /// </summary>
        private void OpenAppointment(object sender, DetailsDoubleClickEventArgs e) {
            CalendarItem cItem = e.Tag as CalendarItem;
            if (cItem != null) {
                try {
                    IMailClient webdriver = this.mailClient.Active;
                    if (webdriver is Brivevan.Cs.Lib.Net.Mail.Outlook.OutlookMailClient) {
                        this.mailClient.Active.OpenDocument(this.userprovider.GetUserFromId(cItem.UserId), cItem.XeIdLong.Value);
                    } else if (webdriver is Brivevan.Cs.Lib.Net.Mail.Notes.NotesMailClient) {
                        this.mailClient.Active.OpenDocument(this.userprovider.GetUserFromId(cItem.UserId), cItem.UnID.Value);
                    }
                    Log.LogOkTopLevel(logId, "Document opended");
                } catch (Exception ex) {
                    Log.LogErrorTopLevel(logId, "Could not opent document");
                    Log.LogExceptionMiddleLevel(logId, "Mailclient error", ex);
                    MdiMessageBox.Show(ex.Message, "Error");
                }
            }
        }
    }
}
