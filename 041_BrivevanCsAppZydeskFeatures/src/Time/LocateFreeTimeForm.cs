/*
 * Lets the user find common free time for a set of users and turn a chosen slot into a meeting.
 * The constructor localizes the controls and resets the inputs. Each time the form becomes
 * visible, the user list is refilled and every user is checked. Search builds a list of
 * quarter-hour start times over the chosen dates and hours. It removes excluded hours, weekends,
 * times covered by the users' calendar items and times already past. It then groups the remaining
 * consecutive quarters into Interval results, each holding the meeting start options that fit the
 * duration. Selecting a result fills the time box, and Create meeting sends that option and the
 * checked users to the active mail client.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Calendar.Config;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.User;

using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    using Gant = Brivevan.Cs.App.Zydesk.Features.Gant.Gant;
    using User = Brivevan.Cs.Mod.User.User;

    partial class LocateFreeTimeForm : MdiChildForm
    {
        /// <summary>
        /// Tag passed to every Log call made by this form.
        /// </summary>
        private const string logId = "LocateFreeTimeForm";

        private Dictionary<Interval, Interval> intervals = new Dictionary<Interval, Interval>();

        /// <summary>
        /// Write-only font setter: the date buttons are re-placed afterwards because the text
        /// boxes' heights follow the font.
        /// </summary>
        public Font TextFont
        {
            set
            {
                this.Font = value;
                PlaceButtons();
            }
        }


        /// <summary>
        /// Glues each calendar button to the right edge of its text box, overlapping it by one
        /// pixel, and makes the button a square as tall as the box. For example, a box at X 233
        /// with width 104 puts the button at X 336.
        /// </summary>
        private void PlaceButtons()
        {
            fromDateButton.Left = fromTextBox.Location.X + fromTextBox.Width - 1;
            fromDateButton.Height = fromTextBox.Height;
            fromDateButton.Width = fromTextBox.Height;
            toDateButton.Left = toTextBox.Location.X + toTextBox.Width - 1;
            toDateButton.Height = toTextBox.Height;
            toDateButton.Width = toTextBox.Height;
        }

        /// <summary>
        /// Any change to the checked users makes the shown results stale, so they are cleared.
        /// </summary>
        private void userListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ClearSearchResult();
        }

        /// <summary>
        /// Validates the typed from-date when focus leaves the box. Text that DateTime.TryParse
        /// rejects is replaced by today. If DateStringFormatter still yields the default DateTime,
        /// the last accepted date is restored. Otherwise the to-date is shifted by the same amount
        /// and the new date is stored.
        /// </summary>
        private void fromTextBox_Leave(object sender, EventArgs e)
        {
            DateTime dt;
            if (!DateTime.TryParse(fromTextBox.Text, out dt)) fromTextBox.Text = DateStringFormatter.ToDateInputString(DateTime.Today);
            DateTime newFromDate = DateStringFormatter.ParseDate(fromTextBox.Text);
            if (newFromDate == new DateTime())
            {
                fromTextBox.Text = DateStringFormatter.ToDateInputString(fromTextBoxValue);
                return;
            }
            // UpdateToDate measures the shift against the old fromTextBoxValue, so it must run
            // before that field is overwritten.
            UpdateToDate(newFromDate);
            fromTextBoxValue = newFromDate;
        }

        /// <summary>
        /// Checks every user row; used whenever the list is refilled so that all listed users take
        /// part in the search by default.
        /// </summary>
        private void userListBoxSelectAll()
        {
            for (int i = 0; i < userListBox.Items.Count; i++)
            {
                userListBox.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Moves the to-date by the change of the from-date, applying the day, month and year
        /// differences one component at a time. Example: from 31 Jan to 1 Feb gives days -30 and
        /// months +1, so a to-date of 31 Jan becomes 1 Jan and then 1 Feb. A to-date of 5 Feb with
        /// from moving 10 Mar to 12 Mar becomes 7 Feb.
        /// </summary>
        private void UpdateToDate(DateTime newDate)
        {
            int dayDifference = newDate.Day - fromTextBoxValue.Day;
            int monthDifference = newDate.Month - fromTextBoxValue.Month;
            int yearDifference = newDate.Year - fromTextBoxValue.Year;
            DateTime newToDate = DateStringFormatter.ParseDate(toTextBox.Text);
            newToDate = newToDate.AddDays(dayDifference);
            newToDate = newToDate.AddMonths(monthDifference);
            newToDate = newToDate.AddYears(yearDifference);
            toTextBox.Text = DateStringFormatter.ToDateInputString(newToDate);
            toTextBoxValue = newToDate;
        }

        /// <summary>
        /// Validates the typed to-date on leave. Unparseable text is replaced by the from text. A
        /// default result from DateStringFormatter restores the last accepted to-date. A date
        /// before the from-date is clamped to the from-date, so the range never runs backwards.
        /// </summary>
        private void toTextBox_Leave(object sender, EventArgs e)
        {
            DateTime dt;
            if (!DateTime.TryParse(toTextBox.Text, out dt)) toTextBox.Text = fromTextBox.Text;
            DateTime newToDate = DateStringFormatter.ParseDate(toTextBox.Text);
            if (newToDate == new DateTime())
            {
                toTextBox.Text = DateStringFormatter.ToDateInputString(toTextBoxValue);
                return;
            }
            if (newToDate < fromTextBoxValue)
            {
                toTextBoxValue = fromTextBoxValue;
                toTextBox.Text = DateStringFormatter.ToDateInputString(toTextBoxValue);
                return;
            }
            toTextBoxValue = newToDate;
        }

        /// <summary>
        /// Builds the form and localizes it. It wires the focus, visibility, close and key
        /// handlers, then sets the range to today and resets every search input to its default.
        /// </summary>
        public LocateFreeTimeForm(
            Gant gant,
            ZUserColumn usercolumn,
            CalendarItemProvider calendaritemprovider,
            MailClient mailclient,
            MailsClients mailClientType,
            LanguageConfig lang,
            DatepickerConfig dateConfig,
            SkinProvider skinProvider)
            : base("LocateFreetime")
        {
            // The flag is raised only while the designer code runs, and cleared right after.
            InInitializeComponent = true;
            InitializeComponent();
            InInitializeComponent = false;

            IsDockable = false;

            PlaceButtons();

            skinprovider = skinProvider;
            langconf = lang;

            this.gant = gant;
            this.mailClientType = mailClientType;

            // Ampersands are stripped from the localized title, since the same entry may carry a
            // mnemonic marker.
            Text = lang.EntryString(LanguageIdentifiers.locatefreetime).Replace("&","");

            cancelButton.Text = lang.EntryString(LanguageIdentifiers.close);
            createmeetingButton.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_button_createmeeting);
            searchInDatesLabel.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_search_in_dates) + ":";
            toLabel.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_to);
            searchButton.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_button_search);
            weekendCheckBox.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_checkbox_includeweekends);
            durationLabel.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_label_meeting_duration);
            durationhLabel.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_label_duration_hours);
            durationmLabel.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_label_duration_minutes);
            searchresultLabel.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_listbox_searchresult);
            usersLabel.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_listbox_users);
            alldayRadioButton.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_radiobutton_allday);
            workhoursRadioButton.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_radiobutton_workhours);
            timeLabel.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_time);
            dayLabel.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_day);
            searchInHoursLabel.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_search_in_hours);
            excludeCheckBox.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_checkbox_exclude_hours);
            searchResultDateLabel.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_search_result_date);
            searchResultTimePeriodLabel.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_search_result_time_period);
            copyToClipboardButton.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_button_copy_to_clipboard);
            noTimeslotLabel.Text = lang.EntryString(LanguageIdentifiers.locatefreetime_label_no_free_timeslots);

            // Indexed by the DayOfWeek number, Sunday being 0, because Interval.ToString looks
            // names up with (int)DayOfWeek.
            days = new string[7];
            days[0] = langconf.EntryString(LanguageIdentifiers.calendar_sunday);
            days[1] = langconf.EntryString(LanguageIdentifiers.calendar_monday);
            days[2] = langconf.EntryString(LanguageIdentifiers.calendar_tuesday);
            days[3] = langconf.EntryString(LanguageIdentifiers.calendar_wednesday);
            days[4] = langconf.EntryString(LanguageIdentifiers.calendar_thursday);
            days[5] = langconf.EntryString(LanguageIdentifiers.calendar_friday);
            days[6] = langconf.EntryString(LanguageIdentifiers.calendar_saturday);

            // No results exist yet, so the time choice and copying start disabled.
            timeBox.Enabled = false;
            copyToClipboardButton.Enabled = false;

            this.usercolumn = usercolumn;
            this.calendaritemprovider = calendaritemprovider;
            this.mailclient = mailclient;

            // VisibleChanged fires on both show and hide; the handler branches on Visible.
            VisibleChanged += LocateFreeTimeForm_Shown;

            today = DateTime.Today;
            string todayString = DateStringFormatter.ToDateInputString(today);
            fromTextBox.Text = todayString;
            fromTextBoxValue = today;
            toTextBoxValue = today;
            toTextBox.Text = todayString;

            // The button is auto-sized to its localized text, then centred under the result list.
            // Example: a list at X 555 with width 181 and a button 108 wide gives X 555 + 36 =
            // 591.
            copyToClipboardButton.AutoSize = true;
            int copyToClipboardButton_X = resultListBox.Location.X + (resultListBox.Width - copyToClipboardButton.Width) / 2;
            copyToClipboardButton.Location = new Point(copyToClipboardButton_X, copyToClipboardButton.Location.Y);

            // Attached after the initial text is set, so filling the boxes here does not trigger
            // the validation.
            fromTextBox.Leave += fromTextBox_Leave;
            toTextBox.Leave += toTextBox_Leave;

            CultureInfo ci = TimeHelper.GetCultureInfo();

            SetCreatemeetingButtonEnabled();
            // ResetForm checks the work-hours radio button, whose handler enables the hour pickers
            // and the exclude box.
            ResetForm();

            userListBox.ItemCheck += userListBox_ItemCheck;
            CloseClicked += LocateFreeTimeForm_CloseClicked;
            MdiFormKeyDown += LocateFreeTimeForm_MdiFormKeyDown;
            OnResize(EventArgs.Empty);
        }

        /// <summary>
        /// Escape behaves like Cancel: the inputs go back to their defaults and the form is hidden
        /// rather than closed.
        /// </summary>
        private void LocateFreeTimeForm_MdiFormKeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Escape)
            {
                ResetForm();
                Hide();
            }
        }

        /// <summary>
        /// Always refuses; the form is dismissed through CloseClicked and Cancel, which reset and
        /// hide it.
        /// </summary>
        protected override bool AcceptUserClosing()
        {
            return false;
        }

        /// <summary>
        /// Presets the range from an outside selection. The from text and field are set first; the
        /// to text and field are then set to end, overriding the shift made by UpdateToDate.
        /// </summary>
        public void setSelected(DateTime start, DateTime end)
        {
            fromTextBox.Text = DateStringFormatter.ToDateInputString(start);
            UpdateToDate(start);
            fromTextBoxValue = start;
            toTextBox.Text = DateStringFormatter.ToDateInputString(end);
            toTextBoxValue = end;
        }

        public ZUserColumn Usercolumn { get { return usercolumn; } }

        /// <summary>
        /// The fallback to every grid user in getUsers is allowed only while the grid holds fewer
        /// than 30 rows.
        /// </summary>
        public bool CanUseAll { get { return gant.Grid.GridSource.Count < 30; } }

        #region local

        /// <summary>
        /// Runs Search on the UI thread: when raised from another thread the call is queued with
        /// BeginInvoke, otherwise it runs directly.
        /// </summary>
        private void replicator_TaskRan(object sender, Replicator.ReplicatorEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new BeginSearch(this.Search));
            }
            else
            {
                Search();
            }
        }

        /// <summary>
        /// Main search. It gives up silently when the form is hidden, either date failed to parse
        /// or no user is checked. Candidates are quarter-hour start times; a run of consecutive
        /// quarters forms a free span.
        /// </summary>
        private void Search()
        {
            DateTime fromDate = DateStringFormatter.ParseDate(fromTextBox.Text);
            DateTime toDate = DateStringFormatter.ParseDate(toTextBox.Text);
            DateTime minValue = DateTime.MinValue;

            if (!Visible || fromDate == minValue || toDate == minValue || userListBox.CheckedItems.Count == 0) return;

            ClearSearchResult();
            SetCreatemeetingButtonEnabled();

            List<DateTime> meetings = new List<DateTime>();

            TimeSpan quarterSpan = new TimeSpan(0, 15, 0);

            // Walks every day from the from-date to the to-date inclusive; weekends are skipped
            // unless included.
            for (DateTime date = fromDate; date <= toDate; date = date.AddDays(1))
            {
                if (!weekendCheckBox.Checked && (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday)) continue;

                if (workhoursRadioButton.Checked)
                {
                    // without decimal conversion only int

                    int workingHoursBeginTimeInt = workingHoursBeginPicker.Value.Minute;

                    // Rounds the work-hours start minute down to a quarter, e.g. 08:40 becomes
                    // 08:30, so all candidates stay on the 15-minute grid.
                    if (workingHoursBeginTimeInt >= 45)
                        workingHoursBeginTimeInt = 45;
                    else if (workingHoursBeginTimeInt >= 30)
                        workingHoursBeginTimeInt = 30;
                    else if (workingHoursBeginTimeInt >= 15)
                        workingHoursBeginTimeInt = 15;
                    else
                        workingHoursBeginTimeInt = 00;
                    
                    DateTime beginTimePlusHour = date.AddHours(workingHoursBeginPicker.Value.Hour);
                    DateTime saveBeginTime = beginTimePlusHour.AddMinutes(workingHoursBeginTimeInt);

                    // The end keeps its exact minute; the loop below adds only starts strictly
                    // before it. For 08:00 to 18:00 that gives 40 starts, 08:00 to 17:45.
                    DateTime endTimePlusHour = date.AddHours(workingHoursEndPicker.Value.Hour);
                    DateTime saveEndTime = endTimePlusHour.AddMinutes(workingHoursEndPicker.Value.Minute);

                    for (DateTime time = saveBeginTime; time < saveEndTime; time = time.AddMinutes(15)) meetings.Add(time);
                    
                }
                else
                {

                    // All-day mode adds the four quarters of each of the 24 hours, 96 starts from
                    // 00:00 to 23:45.
                    for (int time = 0; time < 24; time++)
                    {
                        DateTime current = date.AddHours(time);

                        meetings.Add(current);
                        meetings.Add(current.Add(quarterSpan));
                        meetings.Add(current.Add(quarterSpan).Add(quarterSpan));
                        meetings.Add(current.Add(quarterSpan).Add(quarterSpan).Add(quarterSpan));
                    }
                }
                // Appends one quarter after the last start, such as 18:00 after 17:45. The run
                // then reaches the end of the hours, so a meeting ending exactly at 18:00 can be
                // found.
                if (meetings.Count > 0) meetings.Add( meetings[meetings.Count - 1].Add(quarterSpan));
            }

            // Hours are limited to 0-23 and minutes to 0, 15, 30 or 45 by the designer's up-down
            // controls.
            TimeSpan durationSpan = new TimeSpan((int)duration_hours.Value, (int)duration_minutes.Value, 0);

            DateTime excludeB = excludeHoursBeginPicker.Value;
            DateTime excludeE = excludeHoursEndPicker.Value;

            // Removes starts strictly between the exclude times on their own day; the borders
            // stay. With 12:00-13:00, 12:15, 12:30 and 12:45 go. 12:00 stays as the end of the
            // morning run, and the gap before 13:00 splits the runs.
            if (excludeB < excludeE && excludeCheckBox.Checked)
            {
                meetings.RemoveAll(dt => dt > new DateTime(dt.Year, dt.Month, dt.Day, excludeB.Hour, excludeB.Minute, 0) && dt < new DateTime(dt.Year, dt.Month, dt.Day, excludeE.Hour , excludeE.Minute, 0));
            }
            // Also drops weekend times that the quarter appended after a Friday can produce.
            if (!weekendCheckBox.Checked)
            {
                meetings.RemoveAll(dt => dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday);
            }
            if (meetings.Count == 0) return;

            // Only checked users are searched; their ids go to the provider and filter its answer.
            List<User> users = new List<User>(getCheckedUsers());
            if (users.Count == 0) return;
            
            List<int> userids = new List<int>(ToUserIDs(users));

            // The calendar items are requested for the candidate times and the selected user ids.
            List<CalendarItem> entries = new List<CalendarItem>(calendaritemprovider.TryMsRequest(meetings, userids));

            List<CalendarItem> tmp = new List<CalendarItem>();

            // Only items flagged IsBookFreetime that belong to a checked user may block a time.
            foreach(CalendarItem item in entries)
            {
                if (item.IsBookFreetime && userids.Contains(item.UserId))
                    tmp.Add(item);
            }
            entries = tmp;

            // Any start covered by a kept item is removed; i is stepped back after RemoveAt so the
            // element moved into position i is still checked.
            foreach (CalendarItem item in entries)
            {
                for (int i = 0; i < meetings.Count; i++)
                {
                    if (item.Spans(meetings[i]))
                    {
                        meetings.RemoveAt(i--);
                    }
                }
            }
            // The list is in ascending order, so removing from the front until a future time
            // appears drops every time already past.
            while (meetings.Count > 0 && meetings[0] < DateTime.Now)
            {
                meetings.RemoveAt(0);
            }

            // Groups the free starts into intervals. For each start, the scan goes forward over
            // gap-free quarters until one lies at least the duration away. That start is then a
            // meeting option, and the interval end is pushed to that quarter. A gap closes the
            // interval. Example, 1 hour with free 09:00-10:30: options 09:00, 09:15 and 09:30,
            // giving interval 09:00-10:30.
            if (meetings.Count > 0)
            {
                Interval interval = new Interval(meetings[0]);

                for (int meeting = 0; meeting < meetings.Count; meeting++)
                {
                    for (int next = meeting + 1; next < meetings.Count; next++)
                    {
                        // Consecutive means exactly 15 minutes apart; any larger step is a gap
                        // between runs.
                        if ((meetings[next] - meetings[next - 1]).Equals(quarterSpan))
                        {
                            if (meetings[next] - meetings[meeting] >= durationSpan)
                            {
                                // Each start that fits becomes one choice for the time box, ending
                                // one duration later.
                                interval.Dates.Add(new MyDatetime(meetings[meeting], meetings[meeting] + durationSpan));

                                interval.End = meetings[next];
                                break;
                            }
                        }
                        else
                        {
                            // End stays at the default DateTime until an option is found, so End -
                            // Begin is negative and a run too short for the meeting is never
                            // listed.
                            if (interval.End - interval.Begin >= durationSpan)
                            {
                                resultListBox.Items.Add(interval);
                            }
                            // Set to next - 1 so the outer loop's increment resumes the scan at
                            // the first time after the gap.
                            meeting = next - 1;
                            interval = new Interval(meetings[next]);
                            break;
                        }
                    }
                }
                // The last interval is never closed by a gap, so it is checked here.
                if (interval.End - interval.Begin >= durationSpan)
                {
                    resultListBox.Items.Add(interval);
                }
            }
            if (resultListBox.Items.Count > 0)
            {
                copyToClipboardButton.Enabled = true;
                timeBox.Enabled = true;
                noTimeslotLabel.Visible = false;
                // Selecting the first result raises SelectedIndexChanged, which fills the time box
                // and updates the meeting button.
                resultListBox.SelectedIndex = 0;
            }
            else
            {
                timeBox.Enabled = false;
                copyToClipboardButton.Enabled = false;
                noTimeslotLabel.Visible = true;
            }
        }

        decimal timeToDecimal(decimal time)
        {
            int hour = (int)time;

            int minute = (int)((time - hour) * 100);
            minute = 0;
            
            return (decimal)minute / 100;
        }

        /// <summary>
        /// Lazily maps users to ids; wrapped in a List by the caller so the ids are read once.
        /// </summary>
        IEnumerable<int> ToUserIDs(IEnumerable<User> users)
        {
            foreach (User user in users)
            {
                yield return user.Id;
            }
        }

        /// <summary>
        /// Users offered in the list: the user column selection without duplicates, or every grid
        /// user when nothing is selected and CanUseAll allows it. Only AD-sourced users are kept,
        /// sorted with the User type's own ordering.
        /// </summary>
        private IEnumerable<User> getUsers()
        {
            List<User> users = new List<User>();

            foreach (User user in usercolumn.Selected)
            {
                if (!users.Contains(user))
                {
                    users.Add(user);
                }
            }

            if (users.Count == 0)
            {
                if (CanUseAll) users.AddRange(gant.Grid.GridSource.Collection);
            }
            users.RemoveAll(u => u.SourceType != Brivevan.Cs.Mod.User.InnerTypes.SourceType.AD);

            users.Sort();

            return users;
        }

        /// <summary>
        /// Yields each checked row as a User; rows of another type come through as null.
        /// </summary>
        private IEnumerable<User> getCheckedUsers()
        {
            foreach (object item in userListBox.CheckedItems)
            {
                User user = item as User;
                yield return user;
            }
        }

        /// <summary>
        /// A change of this choice invalidates the shown results.
        /// </summary>
        private void weekComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearSearchResult();
            SetCreatemeetingButtonEnabled();
        }

        /// <summary>
        /// A new result selection updates the meeting button and replaces the offered start times.
        /// </summary>
        private void resultListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCreatemeetingButtonEnabled();

            FillTimeBox();
        }

        /// <summary>
        /// Lists the start options of the selected interval and picks the first; with nothing
        /// selected the box stays empty.
        /// </summary>
        private void FillTimeBox()
        {
            timeBox.Items.Clear();
            Interval interval = resultListBox.SelectedItem as Interval;

            if (interval == null) return;

            foreach (MyDatetime time in interval.Dates)
            {
                timeBox.Items.Add(time);
            }
            if (timeBox.Items.Count > 0)
            {
                timeBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Empties the results and disables everything that depends on them. The time box is only
        /// deselected here; its items are replaced on the next selection.
        /// </summary>
        private void ClearSearchResult()
        {
            resultListBox.Items.Clear();
            timeBox.SelectedIndex = -1;
            timeBox.Enabled = false;
            copyToClipboardButton.Enabled = false;
            createmeetingButton.Enabled = false;
        }

        /// <summary>
        /// Create meeting needs both a selected result and an active mail client that reports it
        /// can create meetings.
        /// </summary>
        private void SetCreatemeetingButtonEnabled()
        {
            bool enabled = resultListBox.SelectedIndex > -1;
            enabled &= mailclient.Active.CanCreateMeeting;
            createmeetingButton.Enabled = enabled;
        }

        /// <summary>
        /// Signature matching Search, used to marshal it through BeginInvoke.
        /// </summary>
        private delegate void BeginSearch();

        #region Showhandlers
        /// <summary>
        /// When shown, the users are reloaded from the current selection, all are checked, old
        /// results are cleared and the form is centred. When hidden, focus returns to the gant's
        /// parent.
        /// </summary>
        private void LocateFreeTimeForm_Shown(object sender, EventArgs e)
        {
            if (Visible)
            {
                userListBox.Items.Clear();
                foreach (User user in getUsers())
                {
                    userListBox.Items.Add(user);
                }
                userListBoxSelectAll();
                ClearSearchResult();
                CenterToScreen();
            }
            else
            {
                gant.Parent.Focus();
            }
        }

        /// <summary>
        /// The header close button resets the form and then runs the Cancel path, which resets
        /// again and hides.
        /// </summary>
        private void LocateFreeTimeForm_CloseClicked(object sender, EventArgs e)
        {
            ResetForm();
            cancelButton.PerformClick();
        }

        /// <summary>
        /// Mirrors a changed user column selection directly, without the duplicate, AD and fallback
        /// rules of getUsers.
        /// </summary>
        private void usercolumn_SelectedChanged(object sender, EventArgs e)
        {
            userListBox.Items.Clear();
            foreach (User item in usercolumn.Selected)
            {
                userListBox.Items.Add(item);
            }
            userListBoxSelectAll();
            ClearSearchResult();
            SetCreatemeetingButtonEnabled();
        }

        #endregion

        /// <summary>
        /// Last accepted dates: used to restore invalid text, to clamp the to-date and to measure
        /// from-date shifts.
        /// </summary>
        private DateTime fromTextBoxValue;
        private DateTime toTextBoxValue;

        private ZUserColumn usercolumn;
        private MailsClients mailClientType;
        private CalendarItemProvider calendaritemprovider;
        private MailClient mailclient;
        private Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig langconf;

        private Gant gant;

        private Brivevan.Cs.App.Zydesk.Features.Skins.SkinProvider skinprovider;

        private DateTime today;

        /// <summary>
        /// Static, so each new form overwrites the day names that every Interval uses to format
        /// itself.
        /// </summary>
        private static string[] days;

        /// <summary>
        /// With no mail client configured the user is told to create the meeting manually.
        /// Otherwise the selected start option and the checked rows that implement IMailItem go to
        /// the active client. A failure is logged and the form is reset.
        /// </summary>
        private void createmeetingButton_Click(object sender, EventArgs e)
        {
            if (mailClientType == MailsClients.Off)
            {
                string text = langconf.EntryString(
                    LanguageIdentifiers.locatefreetime_createmeeting_no_mail_client_has_been_selected_please_create_meeting_manually);
                string caption =
                    langconf.EntryString(
                        LanguageIdentifiers.locatefreetime_createmeeting_no_mail_client_selcted);
                MdiMessageBox.Show(text, caption);
                return;
            }
            

            List<IMailItem> users = new List<IMailItem>();

            MyDatetime myDatetime = timeBox.SelectedItem as MyDatetime;

            DateTime begin = myDatetime.Begin;
            DateTime end = myDatetime.End;

            foreach (object item in userListBox.CheckedItems)
            {
                IMailItem mailitem = item as IMailItem;
                if (mailitem != null) users.Add(mailitem);
            }

            try
            {
                mailclient.Active.CreateMeeting(users, begin, end);
                Log.LogOkTopLevel(logId, "Meeting created");
            }
            catch (Exception ex)
            {
                Log.LogErrorTopLevel(logId, "Could not create meeting");
                Log.LogExceptionMiddleLevel(logId, "Mailclient error", ex);
                ResetForm();
            }
            finally
            {
            }
        }
        #region GUI

        /// <summary>
        /// Hiding keeps the instance, and its handlers, for the next time it is shown.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            ResetForm();
            Hide();
        }

        /// <summary>
        /// Defaults: today to today, work hours 08:00-18:00, exclusion 12:00-13:00 switched off,
        /// weekends excluded. Picker values are times on the MinDate day. Setting the begin first
        /// may push the end up through its ValueChanged handler before the end is set.
        /// </summary>
        private void ResetForm()
        {
            fromTextBoxValue = DateTime.Today;
            toTextBoxValue = DateTime.Today;
            fromTextBox.Text = DateStringFormatter.ToDateInputString(fromTextBoxValue);
            toTextBox.Text = DateStringFormatter.ToDateInputString(toTextBoxValue);
            workhoursRadioButton.Checked = true;
            workingHoursBeginPicker.Value = workingHoursBeginPicker.MinDate.AddHours(8);
            workingHoursEndPicker.Value = workingHoursEndPicker.MinDate.AddHours(18);
            excludeCheckBox.Checked = false;
            excludeHoursBeginPicker.Value = excludeHoursBeginPicker.MinDate.AddHours(12);
            excludeHoursEndPicker.Value = excludeHoursEndPicker.MinDate.AddHours(13);
            weekendCheckBox.Checked = false;
        }

        private void businessCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ClearSearchResult();
            SetCreatemeetingButtonEnabled();
        }

        /// <summary>
        /// All-day mode ignores the hour pickers, so they and the exclusion are disabled and the
        /// exclusion is unchecked, which keeps it out of Search.
        /// </summary>
        private void alldayRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            workingHoursBeginPicker.Enabled = false;
            workingHoursEndPicker.Enabled = false;
            excludeHoursBeginPicker.Enabled = false;
            excludeHoursEndPicker.Enabled = false;
            excludeCheckBox.Checked = false;
            excludeCheckBox.Enabled = false;
        }

        /// <summary>
        /// Work-hours mode uses the pickers and the exclusion again.
        /// </summary>
        private void workhoursRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            workingHoursBeginPicker.Enabled = true;
            workingHoursEndPicker.Enabled = true;
            excludeHoursBeginPicker.Enabled = true;
            excludeHoursEndPicker.Enabled = true;
            excludeCheckBox.Enabled = true;
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Opens a localized date popup just below the from box, starting at its date or at now
        /// when it does not parse. HeaderHeight is added to place it under the form's header. An
        /// accepted, non-default date runs the same steps as leaving the box, again shifting before
        /// storing.
        /// </summary>
        private void fromDateButton_Click(object sender, EventArgs e)
        {
            DateTime from_btn_val = DateStringFormatter.ParseDate(fromTextBox.Text);
            if (from_btn_val == DateTime.MinValue) from_btn_val = DateTime.Now;

            Point absoluteChildLocation = new Point(fromTextBox.Location.X, fromTextBox.Location.Y + fromTextBox.Height + 2 + HeaderHeight);
            DatePickerPopup datepickerpopup = new DatePickerPopup();
            datepickerpopup.SelectedDate = from_btn_val;
            datepickerpopup.Location = PointToScreen(absoluteChildLocation);
            datepickerpopup.Localize(
                  langconf.EntryString(LanguageIdentifiers.calendar_sunday),
                  langconf.EntryString(LanguageIdentifiers.calendar_monday),
                  langconf.EntryString(LanguageIdentifiers.calendar_tuesday),
                  langconf.EntryString(LanguageIdentifiers.calendar_wednesday),
                  langconf.EntryString(LanguageIdentifiers.calendar_thursday),
                  langconf.EntryString(LanguageIdentifiers.calendar_friday),
                  langconf.EntryString(LanguageIdentifiers.calendar_saturday));
            this.skinprovider.Register(datepickerpopup.DatePicker);
            if (datepickerpopup.ShowDialog() == DialogResult.OK)
            {
                DateTime newfrom = datepickerpopup.Selected;

                if (newfrom != new DateTime())
                {
                    fromTextBox.Text = DateStringFormatter.ToDateInputString(newfrom);
                    UpdateToDate(newfrom);
                    fromTextBoxValue = newfrom;
                }
            }
            fromDateButton.Focus();
        }

        /// <summary>
        /// Same popup for the to-date; a date before the from-date is clamped to it.
        /// </summary>
        private void toDateButton_Click(object sender, EventArgs e)
        {
            DateTime to_btn_val = DateStringFormatter.ParseDate(toTextBox.Text);
            if (to_btn_val == DateTime.MinValue) to_btn_val = DateTime.Now;
            
            Point absoluteChildLocation = new Point(toTextBox.Location.X, toTextBox.Location.Y + toTextBox.Height + 2 + HeaderHeight);
            DatePickerPopup datepickerpopup = new DatePickerPopup();
            datepickerpopup.SelectedDate = to_btn_val;
            datepickerpopup.Location = PointToScreen(absoluteChildLocation);
            datepickerpopup.Localize(
                langconf.EntryString(LanguageIdentifiers.calendar_sunday),
                langconf.EntryString(LanguageIdentifiers.calendar_monday),
                langconf.EntryString(LanguageIdentifiers.calendar_tuesday),
                langconf.EntryString(LanguageIdentifiers.calendar_wednesday),
                langconf.EntryString(LanguageIdentifiers.calendar_thursday),
                langconf.EntryString(LanguageIdentifiers.calendar_friday),
                langconf.EntryString(LanguageIdentifiers.calendar_saturday));
            skinprovider.Register(datepickerpopup.DatePicker);
            if (datepickerpopup.ShowDialog() == DialogResult.OK)
            {
                DateTime remote = datepickerpopup.Selected;
                if (remote != new DateTime())
                {
                    if (remote < fromTextBoxValue) 
                    {
                        toTextBoxValue = fromTextBoxValue;
                        toTextBox.Text = DateStringFormatter.ToDateInputString(toTextBoxValue);
                    }
                    else
                    {
                        toTextBox.Text = DateStringFormatter.ToDateInputString(remote);
                        toTextBoxValue = remote;
                    }
                }
            }
            toDateButton.Focus();
        }

        /// <summary>
        /// Keeps the work-hours end at or after the begin by moving the other picker. The setter
        /// then fires the other handler with equal values, so it stops there.
        /// </summary>
        private void workhours_begin_ValueChanged(object sender, EventArgs e)
        {
            if (workingHoursEndPicker.Value < workingHoursBeginPicker.Value)
            {
                workingHoursEndPicker.Value = workingHoursBeginPicker.Value;
            }
        }

        private void workhours_end_ValueChanged(object sender, EventArgs e)
        {
            if (workingHoursEndPicker.Value < workingHoursBeginPicker.Value)
            {
                workingHoursBeginPicker.Value = workingHoursEndPicker.Value;
            }
        }

        /// <summary>
        /// Same rule for the exclusion pickers.
        /// </summary>
        private void exclude_begin_ValueChanged(object sender, EventArgs e)
        {
            if (excludeHoursEndPicker.Value < excludeHoursBeginPicker.Value)
            {
                excludeHoursEndPicker.Value = excludeHoursBeginPicker.Value;
            }
        }

        private void exclude_end_ValueChanged(object sender, EventArgs e)
        {
            if (excludeHoursEndPicker.Value < excludeHoursBeginPicker.Value)
            {
                excludeHoursBeginPicker.Value = excludeHoursEndPicker.Value;
            }
        }

        /// <summary>
        /// Copies one line per result, using the same text the result list shows.
        /// </summary>
        private void copyToClipboardButton_Click(object sender, EventArgs e)
        {
            if (resultListBox.Items.Count == 0) return;

            StringBuilder stringBuilder = new StringBuilder();

            foreach (object item in resultListBox.Items)
            {
                Interval interval = item as Interval;
                stringBuilder.AppendLine(interval.ToString());
            }

            Clipboard.SetText(stringBuilder.ToString());
        }

        private decimal ClampDecimalToTime(decimal num)
        {
            int hour = (int)num;

            int minute = (int)((num - hour) * 100);

            if (minute > 59)
            {
                return hour + 1;
            }
            else
                return num;
        }

        #endregion

        #region Events

        /// <summary>
        /// One meeting start option of a result: fixed begin and end, shown as "HH:mm - HH:mm".
        /// </summary>
        class MyDatetime
        {
            private DateTime begin;
            private DateTime end;

            public DateTime Begin
            {
                get { return begin; }
            }

            public DateTime End
            {
                get { return end; }
            }

            private string tostring = "";

            public MyDatetime(DateTime begin, DateTime end)
            {
                this.begin = begin;
                this.end = end;
            }

            public override string ToString()
            {
                // Built on first use and cached; the values cannot change after construction.
                if (tostring.Length == 0)
                {
                    StringBuilder mytostring = new StringBuilder();
                    mytostring.Append(ToTimeString(begin));
                    mytostring.Append(" - ");
                    mytostring.Append(ToTimeString(end));

                    tostring = mytostring.ToString();
                }
                return tostring;
            }

            /// <summary>
            /// Zero-pads hour and minute, e.g. 9:05 becomes "09:05".
            /// </summary>
            private string ToTimeString(DateTime dt)
            {
                StringBuilder ret = new StringBuilder();

                if (dt.Hour < 10) ret.Append("0");
                ret.Append(dt.Hour);
                ret.Append(":");
                if (dt.Minute < 10) ret.Append("0");
                ret.Append(dt.Minute);

                return ret.ToString();
            }
        }

        /// <summary>
        /// One free span for the result list, with the meeting start options that fit inside it.
        /// Begin and End stay settable because Search extends End while scanning.
        /// </summary>
        class Interval
        {

            private DateTime begin;
            private DateTime end;

            public DateTime Begin
            {
                get { return begin; }
                set { begin = value; }
            }

            public DateTime End
            {
                get { return end; }
                set { end = value; }
            }

            public List<MyDatetime> Dates
            {
                get { return dates; }
            }

            private List<MyDatetime> dates = new List<MyDatetime>();

            private string tostring = "";

            public Interval(DateTime begin)
            {
                this.begin = begin;
            }

            public override string ToString()
            {
                // Cached on the first call, so End must be final before the interval is shown; the
                // list box asks for the text when the item is added. Example: a Monday 3 March
                // from 09:00 to 10:30 gives the day name, a tab, "03/03", five spaces and "09:00 -
                // 10:30".
                if (tostring.Length == 0)
                {
                    StringBuilder mytostring = new StringBuilder();
                    mytostring.Append(days[(int)begin.DayOfWeek] + "\t");

                    if (begin.Day < 10) mytostring.Append("0");
                    mytostring.Append(begin.Day);
                    mytostring.Append("/");
                    if (begin.Month < 10) mytostring.Append("0");
                    mytostring.Append(begin.Month);
                    mytostring.Append("     ");
                    mytostring.Append(ToTimeString(begin));
                    mytostring.Append(" - ");
                    mytostring.Append(ToTimeString(end));

                    tostring = mytostring.ToString();
                }

                return tostring;
            }

            private string ToTimeString(DateTime dt)
            {
                StringBuilder ret = new StringBuilder();

                if (dt.Hour < 10) ret.Append("0");
                ret.Append(dt.Hour);
                ret.Append(":");
                if (dt.Minute < 10) ret.Append("0");
                ret.Append(dt.Minute);

                return ret.ToString();
            }
        }
        #endregion
        #endregion
    }
}
