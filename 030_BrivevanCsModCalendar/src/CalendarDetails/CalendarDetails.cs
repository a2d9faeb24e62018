/*
 * Shows one colleague's calendar for a set of days as a window. It stacks a CalendarDay per shown
 * date under a button menu, with a status line at the bottom. Init must run first, because Redraw
 * does nothing while the language is unset. After that, SetCalendarItems, SetDisplayHours and the
 * menu's toggle buttons each trigger a Redraw. Redraw rebuilds every day from the stored items and
 * updates the status line and the tooltip of the meeting button. Setting SelectedUser or
 * ShowingDates stores the value only; it shows on the next Redraw. The show-available and
 * show-earlier toggles are saved and restored as the layout text "a;b".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Calendar.CalendarDetails
{
    /// <summary>
    /// The calendar of one colleague for the days chosen: a CalendarDay per day, the button menu
    /// (earlier appointments, free slots, create meeting) and a status line with the time the
    /// colleague is available from. Clicking an appointment reports it with ItemSelected; the left
    /// and right arrow keys are reported to move the days shown.
    /// </summary>
    public class CalendarDetails : MdiChildForm, ILayoutItem
    {
        /// <summary>
        /// One object supplies the texts of this window and of its day blocks, status bar and
        /// button menu.
        /// </summary>
        public interface Language : CalendarDay.Language, StatusBar.Language, ButtonMenu.Language
        {
            string availableFrom { get; }
            string previousAppointments { get; }
        }

        /// <summary>
        /// Matches an appointment to a colour legend.
        /// </summary>
        public interface IColors
        {
            ColorTemplate Match(CalendarItem item);
            bool IsEnabled(ColorTemplate template);
        }

        /// <summary>
        /// Returns the availability of the colleague with the given usr id; Redraw passes its
        /// result to the status bar.
        /// </summary>
        public delegate AvailableFromItem AvailableFromFinder(int usrId);

        private const string logId = "CalendarDetails";

        private readonly ButtonMenu buttonMenu = new ButtonMenu { Dock = DockStyle.Top };
        private readonly StatusBar statusBar = new StatusBar { Dock = DockStyle.Bottom };
        /// <summary>
        /// Holds one CalendarDay per shown date in a single scrolling column.
        /// </summary>
        private readonly FlowLayoutPanel days = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, BackColor = Color.White };

        private Language lang;
        private MailClient mailClient;
        private UserProvider userProvider;
        private UserBaseProvider userBaseProvider;
        private IColors colors;
        private Color noMatchBackColor;
        private ToolStripItemProvider hidePreviousAppointments;
        private AvailableFromFinder findAvailableFrom;
        private Func<int> freeTimeBufferMinutes;
        private int displayHoursFrom;
        private int displayHoursTo;
        private List<CalendarItem> items = new List<CalendarItem>();
        /// <summary>
        /// Until ShowingDates is set, the window shows today.
        /// </summary>
        private List<DateTime> showingDates = new List<DateTime> { DateTime.Today };

        public event EventHandler KeyArrowRightPressed;
        public event EventHandler KeyArrowLeftPressed;
        public event EventHandler<CalendarItem> ItemSelected;

        public CalendarDetails()
            : base("CalendarDetails")
        {
            // The days panel, which uses Fill, is added before the two docked bars, so the bars
            // take the top and bottom edges and it fills the rest.
            panel1.Controls.Add(days);
            panel1.Controls.Add(buttonMenu);
            panel1.Controls.Add(statusBar);
            KeyPreview = true;
            // Both toggles only redraw; Redraw reads the current toggle states back from the menu.
            buttonMenu.previousAppointmentsButtonClicked += (s, e) => Redraw();
            buttonMenu.availableTimeButtonClicked += (s, e) => Redraw();
            buttonMenu.createMeetingButtonClicked += buttonMenu_createMeetingButtonClicked;
        }

        public void Init(Language lang, MailClient mailClient, bool creatingEnabled, UserProvider userProvider, UserBaseProvider userBaseProvider, BackgroundScheduler scheduler,
            IColors colors, Color noMatchBackColor, ToolStripItemProvider hidePreviousAppointments, AvailableFromFinder findAvailableFrom, Func<int> freeTimeBufferMinutes,
            int displayHoursFrom, int displayHoursTo)
        {
            this.lang = lang;
            this.mailClient = mailClient;
            this.userProvider = userProvider;
            this.userBaseProvider = userBaseProvider;
            this.colors = colors;
            this.noMatchBackColor = noMatchBackColor;
            this.hidePreviousAppointments = hidePreviousAppointments;
            this.findAvailableFrom = findAvailableFrom;
            this.freeTimeBufferMinutes = freeTimeBufferMinutes;
            this.displayHoursFrom = displayHoursFrom;
            this.displayHoursTo = displayHoursTo;
            // Meeting creation depends on a mail client that can create meetings (false with no
            // client) and on creatingEnabled.
            buttonMenu.Init(lang, mailClient != null && mailClient.CanCreateMeeting, creatingEnabled);
            statusBar.Init(lang);
            if (hidePreviousAppointments != null)
            {
                // Keeps the menu's show-earlier state opposite to the hide item's check. For
                // example, checking the hide item while earlier appointments are shown toggles
                // them off.
                hidePreviousAppointments.CheckedChanged += (s, e) =>
                {
                    if (buttonMenu.ShowPreviousAppointments == hidePreviousAppointments.Checked)
                        ToggleShowEarlierAppointments();
                };
            }
        }

        /// <summary>
        /// The usr id of the colleague shown; 0 for none.
        /// </summary>
        public int SelectedUser { get; set; }

        public IEnumerable<DateTime> ShowingDates
        {
            get { return showingDates; }
            // Dates are cut to the day, duplicates are dropped and the rest are sorted ascending;
            // null gives no days at all.
            set { showingDates = value == null ? new List<DateTime>() : value.Select(d => d.Date).Distinct().OrderBy(d => d).ToList(); }
        }

        public void SetCalendarItems(IEnumerable<CalendarItem> items)
        {
            // The items are copied, so later changes to the caller's collection do not change what
            // is drawn; null gives an empty list.
            this.items = items == null ? new List<CalendarItem>() : new List<CalendarItem>(items);
            Redraw();
        }

        public void SetDisplayHours(int from, int to)
        {
            displayHoursFrom = from;
            displayHoursTo = to;
            Redraw();
        }

        public void ToggleShowAvailableSlots()
        {
            buttonMenu.ToggleShowAvailableSlots();
        }

        public void ToggleShowEarlierAppointments()
        {
            buttonMenu.ToggleShowEarlierAppointments();
        }

        public void EnableAppointmentButton(bool enable)
        {
            buttonMenu.EnableCreateAppointmentButton(enable);
        }

        /// <summary>
        /// Lets the window close for good.
        /// </summary>
        public void ApplicationClose()
        {
            // Only drops the stored items; nothing is redrawn.
            items.Clear();
        }

        private void Redraw()
        {
            if (lang == null)
                return;
            // A call from another thread is queued onto the UI thread and returns at once.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Redraw));
                return;
            }
            // A single now is shared by every day and the status line, so hiding and the
            // availability text agree.
            DateTime now = DateTime.Now;
            days.SuspendLayout();
            // Iterates over a copy, because disposing a child removes it from the collection being
            // walked.
            foreach (Control day in days.Controls.Cast<Control>().ToArray())
                day.Dispose();
            days.Controls.Clear();
            // With no colleague selected the days stay empty, but the status line and tooltip are
            // still updated below.
            if (SelectedUser != 0)
            {
                // The buffer is read once per redraw; without a provider it is 0, which FreeSlots
                // raises to one minute.
                int buffer = freeTimeBufferMinutes != null ? freeTimeBufferMinutes() : 0;
                foreach (DateTime date in showingDates)
                {
                    // Every day gets the full item list and filters it to its own date itself.
                    CalendarDay day = new CalendarDay(lang, date, items, buttonMenu.ShowPreviousAppointments, buttonMenu.ShowAvailableSlots, displayHoursFrom, displayHoursTo, buffer, Colors, now);
                    // Re-raises the click with this window as sender.
                    day.ItemSelected += (s, item) => { if (ItemSelected != null) ItemSelected(this, item); };
                    days.Controls.Add(day);
                }
            }
            days.ResumeLayout();

            // A missing or empty user gives the status bar no name, which shows the no-user text.
            UserBase user = SelectedUser == 0 || userBaseProvider == null ? null : userBaseProvider.GetUserBaseFromId(SelectedUser);
            AvailableFromItem availableFrom = SelectedUser == 0 || findAvailableFrom == null ? null : findAvailableFrom(SelectedUser);
            statusBar.Show(user == null || user.IsEmpty ? null : user.DisplayName, availableFrom, now);
            buttonMenu.UpdateCreateAppointmentTooltip(user == null || user.IsEmpty ? null : user);
        }

        private void Colors(CalendarItem item, out Color back, out Color fore)
        {
            // A matching legend that is disabled falls back to the default colours, the same as no
            // match.
            ColorTemplate template = colors == null ? null : colors.Match(item);
            if (template != null && colors.IsEnabled(template))
            {
                back = template.BackColor;
                fore = template.ForeColor;
            }
            else
            {
                back = noMatchBackColor;
                fore = Color.Black;
            }
        }

        /// <summary>
        /// A meeting with the colleague shown, on the first day shown at the next whole hour.
        /// </summary>
        private void buttonMenu_createMeetingButtonClicked(object sender, EventArgs e)
        {
            if (SelectedUser == 0 || mailClient == null || userProvider == null)
                return;
            Brivevan.Cs.Mod.User.User user = userProvider.GetUserFromId(SelectedUser);
            if (user == null)
                return;
            // Example: with hours from 8 and today shown at 14:20, the meeting starts at 15:00; on
            // any other day it starts at 8:00.
            DateTime day = showingDates.Count > 0 ? showingDates[0] : DateTime.Today;
            DateTime begin = day.Date.AddHours(Math.Max(displayHoursFrom, day.Date == DateTime.Today ? DateTime.Now.Hour + 1 : displayHoursFrom));
            // The meeting always lasts one hour; a failure is only logged.
            Error error = mailClient.CreateMeetingFor(user, begin, begin.AddHours(1));
            if (error != Error.None)
                Log.LogWarningMiddleLevel(logId, "Creating a meeting failed: " + error);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // An arrow key is consumed only if someone listens; otherwise normal key handling
            // runs.
            if (keyData == Keys.Left && KeyArrowLeftPressed != null)
            {
                KeyArrowLeftPressed(this, EventArgs.Empty);
                return true;
            }
            if (keyData == Keys.Right && KeyArrowRightPressed != null)
            {
                KeyArrowRightPressed(this, EventArgs.Empty);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region ILayoutItem
        public string LayoutIdentifier
        {
            get { return "calendardetails_toggles"; }
        }

        /// <summary>
        /// "available;earlier", each 1 when shown.
        /// </summary>
        public string LayoutParam
        {
            // The getter reports the current toggles, while the setter only stores text for
            // Update. So reading right after a set gives the old state until Update runs.
            get { return (buttonMenu.ShowAvailableSlots ? "1" : "0") + ";" + (buttonMenu.ShowPreviousAppointments ? "1" : "0"); }
            set { layoutParam = value; }
        }

        private string layoutParam;

        public LayoutFamily LayoutFamily
        {
            get { return LayoutFamily.Fourth; }
        }

        public void SetDefaultValues()
        {
            // Both toggles off; this takes effect on the next Update.
            layoutParam = "0;0";
        }

        void ILayoutItem.Update()
        {
            // Example: "1;0" shows free slots and hides earlier appointments, toggling only where
            // the state differs. Text that does not split into exactly two parts is ignored.
            string[] parts = (layoutParam ?? "0;0").Split(';');
            if (parts.Length == 2)
            {
                if ((parts[0] == "1") != buttonMenu.ShowAvailableSlots)
                    ToggleShowAvailableSlots();
                if ((parts[1] == "1") != buttonMenu.ShowPreviousAppointments)
                    ToggleShowEarlierAppointments();
            }
        }

        public int CompareTo(ILayoutItem other)
        {
            // Orders layout items by family alone.
            return LayoutFamily.CompareTo(other.LayoutFamily);
        }
        #endregion
    }
}
