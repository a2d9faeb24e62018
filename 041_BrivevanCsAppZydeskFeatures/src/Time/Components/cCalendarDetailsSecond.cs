/*
 * Creates the calendar details window for the Time feature and keeps it in step with calendar date
 * selection, gantt user selection, replication runs, configuration changes and display-hour
 * changes. Init fetches the required components, creates and initializes the CalendarDetails form,
 * registers it with the main form, layout and skin providers, and then subscribes to events. Each
 * event that changes the user or dates shown calls ScheduleUpdateCalendar. That call restarts a
 * 200 ms one-shot timer, so a burst of changes leads to a single UpdateCalendar. UpdateCalendar
 * loads items from DirectCalendarItemProvider and hands them to the form on its UI thread. The
 * many string properties fill the language interfaces from LanguageConfig, so lang must be set
 * before any of them is read.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Calendar;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.Mail.Components;
using Brivevan.Cs.App.Zydesk.Features.Mail.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.App.Zydesk.Features.Time.ToolStripItems;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.Calendar.CalendarDetails;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using CalendarDetails = Brivevan.Cs.Mod.Calendar.CalendarDetails.CalendarDetails;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components {
    using ToolStripItemProvider = Brivevan.Cs.Lib.Windows.Forms.ToolStripItemProvider;
    using CalendarEventArgs = Brivevan.Cs.App.Zydesk.Features.Calendar.CalendarEventArgs;
    using CalendarDetails = Brivevan.Cs.Mod.Calendar.CalendarDetails.CalendarDetails;
    /// <summary>
    /// Implements the language interfaces of the details form, its day view, status bar and button
    /// menu, so that all of their text is looked up here at the time it is read.
    /// </summary>
    public class cCalendarDetailsSecond : FeatureComponent<CalendarDetails>, CalendarDetails.Language, CalendarDay.Language, Brivevan.Cs.Mod.Calendar.CalendarDetails.StatusBar.Language, ButtonMenu.Language {
        /// <summary>
        /// Reads the same language entry as available_from further down.
        /// </summary>
        public string availableFrom {
            get {
                return lang.EntryString(LanguageIdentifiers.time_calendar_details_available_from);
            }
        }
        public string previousAppointments {
            get {
                return lang.EntryString(LanguageIdentifiers.time_calendar_details_previous_appointments);
            }
        }
        public string availableSlots {
            get {
                return lang.EntryString(LanguageIdentifiers.time_calendar_details_available_slots);
            }
        }
        public string today { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_today); } }
        public string calendar_full_friday { get { return lang.EntryString(LanguageIdentifiers.calendar_full_friday); } }
        public string calendar_full_monday { get { return lang.EntryString(LanguageIdentifiers.calendar_full_monday); } }
        public string calendar_full_saturday { get { return lang.EntryString(LanguageIdentifiers.calendar_full_saturday); } }
        public string calendar_full_sunday { get { return lang.EntryString(LanguageIdentifiers.calendar_full_sunday); } }
        public string calendar_full_thursday { get { return lang.EntryString(LanguageIdentifiers.calendar_full_thursday); } }
        public string calendar_full_tuesday { get { return lang.EntryString(LanguageIdentifiers.calendar_full_tuesday); } }
        public string calendar_full_wednesday { get { return lang.EntryString(LanguageIdentifiers.calendar_full_wednesday); } }
        public string calendar_january { get { return lang.EntryString(LanguageIdentifiers.calendar_january); } }
        public string calendar_july { get { return lang.EntryString(LanguageIdentifiers.calendar_july); } }
        public string calendar_june { get { return lang.EntryString(LanguageIdentifiers.calendar_june); } }
        public string calendar_march { get { return lang.EntryString(LanguageIdentifiers.calendar_march); } }
        public string calendar_may { get { return lang.EntryString(LanguageIdentifiers.calendar_may); } }
        public string calendar_november { get { return lang.EntryString(LanguageIdentifiers.calendar_november); } }
        public string calendar_october { get { return lang.EntryString(LanguageIdentifiers.calendar_october); } }
        public string calendar_september { get { return lang.EntryString(LanguageIdentifiers.calendar_september); } }
        public string calendar_april { get { return lang.EntryString(LanguageIdentifiers.calendar_april); } }
        public string calendar_august { get { return lang.EntryString(LanguageIdentifiers.calendar_august); } }
        public string calendar_december { get { return lang.EntryString(LanguageIdentifiers.calendar_december); } }
        public string calendar_february { get { return lang.EntryString(LanguageIdentifiers.calendar_february); } }
        public string calendar_friday { get { return lang.EntryString(LanguageIdentifiers.calendar_friday); } }
        public string calendar_monday { get { return lang.EntryString(LanguageIdentifiers.calendar_monday); } }
        public string calendar_saturday { get { return lang.EntryString(LanguageIdentifiers.calendar_saturday); } }
        public string calendar_sunday { get { return lang.EntryString(LanguageIdentifiers.calendar_sunday); } }
        public string calendar_thursday { get { return lang.EntryString(LanguageIdentifiers.calendar_thursday); } }
        public string calendar_tuesday { get { return lang.EntryString(LanguageIdentifiers.calendar_tuesday); } }
        public string calendar_wednesday { get { return lang.EntryString(LanguageIdentifiers.calendar_wednesday); } }
        public string todays_date { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_date_today); } }
        public string available_from { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_available_from); } }
        public string now { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_now); } }
        public string one_hour { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_time_one_hour); } }
        public string one_hour_n_minutes { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_time_one_hour_n_minutes); } }
        public string n_hours { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_time_n_hours); } }
        public string n_hours_n_minutes { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_time_n_hours_n_minutes); } }
        public string n_minutes { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_time_n_minutes); } }
        public string one_hour_one_minute { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_time_one_hour_one_minute); } }
        public string n_hours_one_minute { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_time_n_hours_one_minute); } }
        public string one_minute { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_time_one_minute); } }
        public string creatingMeeting { get { return lang.EntryString(LanguageIdentifiers.time_meetingcreating); } }
        public string showing_calendar_for { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_time_showing_calendar_for); } }
        public string no_user_selected { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_time_no_user_selected); } }
        public string not_available { get { return lang.EntryString(LanguageIdentifiers.not_available); } }
        public string ShowAllAppointments { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_show_all_appointments); } }
        public string ShowFutureAppointments { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_show_future_appointments); } }
        public string ShowAvailableTimeSlots { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_show_available_time_slots); } }
        public string HideAvailableTimeSlots { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_hide_available_time_slots); } }
        public string CreateMeeting { get { return lang.EntryString(LanguageIdentifiers.time_calendar_details_create_meeting); } }
        public string CreateMeetingFor { get { return lang.EntryString(LanguageIdentifiers.time_entrycreatefor); } }
        /// <summary>
        /// The only lookup here that passes a second, literal text argument to EntryString.
        /// </summary>
        public string more_than_a_month { get { return lang.EntryString(LanguageIdentifiers.time_gantt_availablefrom_column_more_than_a_month, "More than a month"); } }
        /// <summary>
        /// Set at the start of Init. Every string property dereferences it, so reading one before
        /// Init throws a NullReferenceException.
        /// </summary>
        private LanguageConfig lang;
        private Calendar.Calendar calendar;
        private IGant<Brivevan.Cs.Mod.User.User> gantt;
        private CalendarItemPainter calendarItemPainter;
        /// <summary>
        /// Source for FindAvailableFrom, which the form calls through the delegate handed to it in
        /// Init.
        /// </summary>
        private CalendarAvailableDataProvider provider;
        private TimeConfig timeConfig;
        /// <summary>
        /// Supplies the items that UpdateCalendar loads for the selected user and date range.
        /// </summary>
        private DirectCalendarItemProvider dataprovider;
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator;
        /// <summary>
        /// Created in Init. UpdateShortcuts registers shortcuts on it again each time the
        /// configuration is applied.
        /// </summary>
        private KeyActionProvider keyactionprovider;
        private CalendarDetails calendarDetails;
        private MailClientConfig mailConfig;
        /// <summary>
        /// Receives each item selected in the form, through calendarDetails_ItemSelected.
        /// </summary>
        private cCalendarEntryParticipantsDisplay calendarEntryParticipantsDisplay;

        /// <summary>
        /// Limited to the Time license. Each Require call pairs a type with the component that
        /// supplies it, and Init later fetches those types with GetArgument.
        /// </summary>
        public cCalendarDetailsSecond()
            : base(new[] { FeatureLicense.Time }) {
            this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            this.RequireFeatureComponent<Calendar.Calendar, cCalendar>();
            this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            this.RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            this.RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>, cGant>();
            this.RequireFeatureComponent<CalendarItemPainter, cCalendarItemPainter>();
            this.RequireFeatureComponent<CalendarAvailableDataProvider, cCalendarAvailableDataProvider>();
            this.RequireFeatureComponent<CalendarItemColorProvider, cCalendarItemColorProvider>();
            this.RequireFeatureComponent<TimeConfig, cTimeConfig>();
            this.RequirePreComponent<Controller.Controller, Controller.Components.cController>();
            this.RequireFeatureComponent<MailClient, cMailClient>();
            this.RequireFeatureComponent<BackgroundScheduler, cBackgroundScheduler>();
            this.RequireBackendComponent<UserProvider, cZUserProvider>();
            this.RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            this.RequireFeatureComponent<SkinProvider, cSkinProvider>();
            this.RequireFeatureComponent<cToolStripItems, cToolStripItems>();
            this.RequireFeatureComponent<DirectCalendarItemProvider, cDirectCalendarItemProvider>();
            this.RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
            this.RequireFeatureComponent<MailClientConfig, cMailClientConfig>();
            this.RequireFeatureComponent<cCalendarEntryParticipantsDisplay, cCalendarEntryParticipantsDisplay>();
            this.RequireFeatureComponent<Replicator, cReplicator>();
        }
        /// <summary>
        /// Order matters here. lang and the other arguments are fetched before data.Init uses them.
        /// keyactionprovider is created before UpdateShortcuts. Event handlers are attached last,
        /// after the form and the fields they touch are set.
        /// </summary>
        protected override void Init(out CalendarDetails data) {
            lang = GetArgument<LanguageConfig>();
            calendarItemPainter = GetArgument<CalendarItemPainter>();
            provider = GetArgument<CalendarAvailableDataProvider>();
            timeConfig = GetArgument<TimeConfig>();
            var clrprovider = GetArgument<CalendarItemColorProvider>();
            var notmatchbackcolor = clrprovider.NoMatchBackColor;

            data = new CalendarDetails();
            // Keeps a field reference to the form so that event handlers outside Init can reach
            // it.
            calendarDetails = data;
            var mailClient = GetArgument<MailClient>();
            var bgscheduler = GetArgument<BackgroundScheduler>();
            var userProvider = GetArgument<UserProvider>();
            var userBaseProvider = GetArgument<UserBaseProvider>();
            var replicator = GetArgument<Replicator>();
            // Each completed replication task schedules a reload, so newly replicated items
            // appear.
            replicator.TaskRan += cCalendarDetailsSecond_TaskRan;
            mailConfig = GetArgument<MailClientConfig>();
            // Read once here for the initial button state. configurator_Apply reads it again after
            // settings change.
            var creatingEnabled = mailConfig.ShowCreateAppointment.Checked;
            data.Text = lang.EntryString(LanguageIdentifiers.time_details);
            // Passes the HidePreviousAppointments tool strip item, cast below to the library's
            // ToolStripItemProvider.
            var hideAvailableTimeSlots = GetArgument<cToolStripItems>().HidePreviousAppointments;
            // FindAvailableFrom and FreeTimeBufferMinutes are passed as delegates, so the form
            // gets current values whenever it asks. The display hours are only initial values;
            // later changes arrive through calendarItemPainter_DisplayHoursChanged.
            data.Init( this, mailClient, creatingEnabled, userProvider, userBaseProvider, bgscheduler, clrprovider, notmatchbackcolor, (ToolStripItemProvider)hideAvailableTimeSlots, FindAvailableFrom,
                   FreeTimeBufferMinutes, calendarItemPainter.DisplayHoursFrom, calendarItemPainter.DisplayHoursTo );

            calendar = GetArgument<Calendar.Calendar>();
            gantt = GetArgument<IGant<Brivevan.Cs.Mod.User.User>>();
            // The next line needs the IZydeskForm component to be a ZydeskForm; if it is not,
            // mdiMain is null.
            var mdiMain = GetArgument<IZydeskForm>() as ZydeskForm;

            // The tool strip item returned by the registration is handed to the MDI child layout
            // handler below.
            var toogleShowEarlierToolStripItem = mdiMain.RegisterMdiChildForm( data, "time_calendar_details" );
            dataprovider = GetArgument<DirectCalendarItemProvider>();

            keyactionprovider = new KeyActionProvider();

            configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            configurator.Apply += configurator_Apply;

            // Needs keyactionprovider, created above, and the shortcut settings in timeConfig.
            UpdateShortcuts();

            var layout = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();
            layout.Register( new MdiChildLayoutHandler( toogleShowEarlierToolStripItem, data, mdiMain, "mdichildformcalendardetails" ) );
            layout.Register( data );

            // Date selection, gantt user selection and display-hour changes all feed the form.
            // Arrow-key events coming from the form move the calendar selection.
            calendar.SelectionChanged += calendar_SelectionChanged;
            gantt.SelectedChanged += gantt_SelectedChanged;
            TData.KeyArrowRightPressed += TData_KeyArrowRightPressed;
            TData.KeyArrowLeftPressed += TData_KeyArrowLeftPressed;
            calendarItemPainter.DisplayHoursChanged += calendarItemPainter_DisplayHoursChanged;
            GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>().ApplicationClose += cCalendarDetailsSecond_ApplicationClose;
            GetArgument<SkinProvider>().Register<MdiChildForm>( data );
            calendarEntryParticipantsDisplay = GetArgument<cCalendarEntryParticipantsDisplay>();
            // Each item selected in the form is passed on to the participants display.
            calendarDetails.ItemSelected += calendarDetails_ItemSelected;
        }
        /// <summary>
        /// Runs on whatever thread the replicator raises TaskRan on. The debounced update marshals
        /// to the UI thread later.
        /// </summary>
        private void cCalendarDetailsSecond_TaskRan( object sender, Replicator.ReplicatorEventArgs e ) {
            ScheduleUpdateCalendar();
        }

        private void calendarDetails_ItemSelected( object sender, CalendarItem item ) {
            calendarEntryParticipantsDisplay.DisplayParticipants( item );
        }

        /// <summary>
        /// Registers the shortcuts again so that changed key bindings and texts take effect, and
        /// shows or hides the create-appointment button according to the new mail setting.
        /// </summary>
        private void configurator_Apply( object sender, EventArgs e ) {
            UpdateShortcuts();
            calendarDetails.EnableAppointmentButton(mailConfig.ShowCreateAppointment.Checked);
        }
        /// <summary>
        /// Registers both toggle shortcuts under the localized time shortcut group, each with a
        /// localized description.
        /// </summary>
        private void UpdateShortcuts() {
            keyactionprovider.RegisterShortCut( timeConfig.Shortcuts.ToggleShowAvailableSlots, ToggleShowAvailableSlots, lang.EntryString( LanguageIdentifiers.shortcutgroup_time ), lang.EntryString( LanguageIdentifiers.time_calendar_details_available_slots ) );
            keyactionprovider.RegisterShortCut( timeConfig.Shortcuts.ToggleShowEarlierAppointments, ToggleShowEarlierAppointments, lang.EntryString( LanguageIdentifiers.shortcutgroup_time ), lang.EntryString( LanguageIdentifiers.time_calendar_details_previous_appointments ) );
        }

        /// <summary>
        /// The left and right arrow keys in the details form step the calendar selection backward
        /// or forward.
        /// </summary>
        private void TData_KeyArrowLeftPressed( object sender, EventArgs e ) {
            calendar.SelectLeft();
        }

        private void TData_KeyArrowRightPressed( object sender, EventArgs e ) {
            calendar.SelectRight();
        }
        /// <summary>
        /// Both toggle handlers return true whatever the form's state.
        /// </summary>
        private bool ToggleShowAvailableSlots( object sender, EventArgs e ) {
            TData.ToggleShowAvailableSlots();
            return true;
        }
        private bool ToggleShowEarlierAppointments( object sender, EventArgs e ) {
            TData.ToggleShowEarlierAppointments();
            return true;
        }

        /// <summary>
        /// Read on every call, so a changed grace period applies without running Init again.
        /// </summary>
        private int FreeTimeBufferMinutes() {
            return timeConfig.AvailableFrom.GracePeriod;
        }

        /// <summary>
        /// Logs the close, then lets the form run its own close handling.
        /// </summary>
        private void cCalendarDetailsSecond_ApplicationClose( object sender, EventArgs e ) {
            Log.LogOkTopLevel( "CloseItem", "cCalendarDetailsSecond.cCalendarDetailsSecond_ApplicationClose" );
            TData.ApplicationClose();
        }

        /// <summary>
        /// Passes the id through unchanged to the available-data provider.
        /// </summary>
        private AvailableFromItem FindAvailableFrom( int id ) {
            return provider.CalculateAvailableFrom( id );
        }

        /// <summary>
        /// When it is raised off the UI thread, the handler posts itself to the form's thread with
        /// the same arguments, so SetDisplayHours only ever runs in the else branch on the UI
        /// thread.
        /// </summary>
        private void calendarItemPainter_DisplayHoursChanged( object sender, EventArgs e ) {
            if( TData.InvokeRequired ) {
                TData.BeginInvoke( new EventHandler( calendarItemPainter_DisplayHoursChanged ), new[] { sender, e } );
            }
            else {
                TData.SetDisplayHours( calendarItemPainter.DisplayHoursFrom, calendarItemPainter.DisplayHoursTo );
            }
        }

        /// <summary>
        /// Marshals to the UI thread in the same way. With no gantt selection, SelectedUser becomes
        /// 0, and UpdateCalendar treats 0 as no user and shows an empty list.
        /// </summary>
        private void gantt_SelectedChanged( object sender, EventArgs e ) {
            if( TData.InvokeRequired ) {
                TData.BeginInvoke( new EventHandler( gantt_SelectedChanged ), new[] { sender, e } );
            }
            else {
                var s = gantt.LastSelected;
                if( s == null ) {
                    TData.SelectedUser = 0;
                    ScheduleUpdateCalendar();
                }
                else {
                    TData.SelectedUser = gantt.LastSelected.Id;
                    ScheduleUpdateCalendar();
                }
            }
        }

        /// <summary>
        /// Not marshalled. ShowingDates is set on the thread that raises SelectionChanged, and then
        /// a reload is scheduled.
        /// </summary>
        private void calendar_SelectionChanged( object sender, CalendarEventArgs e ) {
            TData.ShowingDates = calendar.Selection;
            ScheduleUpdateCalendar();
        }
        /// <summary>
        /// The debounce timer. A new instance replaces it on every schedule.
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        /// Matches TData.SetCalendarItems so that it can be called through Invoke and BeginInvoke.
        /// </summary>
        private delegate void SetCalendarItems( IEnumerable<CalendarItem> items );
        /// <summary>
        /// Stops any pending timer first, so only the latest request fires. For example, if a user
        /// is picked and then a date within 200 ms, only one reload runs, 200 ms after the date
        /// change. A failure while stopping is logged and then ignored.
        /// </summary>
        private void ScheduleUpdateCalendar() {
            if( timer != null ) {
                try {
                    timer.Stop();
                } catch( Exception ex ) {
                    Log.LogExceptionLowLevel( "cCalendarDetails", "Failure to stop timer. This should be perfectly safe but isn't. This is wrapped to not pose a problem, but let's log it anyway.", ex );    
                }
            }
            timer = new System.Timers.Timer( 200 );
            timer.Elapsed += timer_Elapsed;
            // Fires only once per schedule, so nothing repeats until the next change.
            timer.AutoReset = false;
            timer.Start();
        }
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so UpdateCalendar runs off
        /// the UI thread.
        /// </summary>
        private void timer_Elapsed( object sender, ElapsedEventArgs e ) {
            UpdateCalendar();
        }
        /// <summary>
        /// Does nothing until the form is Created. Any exception is logged here rather than leaving
        /// the timer callback.
        /// </summary>
        private void UpdateCalendar() {
            try {
                if( TData.SelectedUser == 0 && TData.Created ) {
                    // Clears the form's items with an empty list, using a blocking Invoke.
                    TData.Invoke( new SetCalendarItems( TData.SetCalendarItems ), new object[] { new List<CalendarItem>() } );
                }
                else {
                    if( TData.Created ) {
                        // Loads items on the timer thread for the current calendar.Selection, read
                        // when the timer fires, and then posts them to the form without waiting.
                        IEnumerable<CalendarItem> items = dataprovider.GetCalendarItems( TData.SelectedUser, calendar.Selection );
                        TData.BeginInvoke( new SetCalendarItems( TData.SetCalendarItems ), new object[] { items } );
                    }
                }
            }
            catch( Exception ex ) {
                Log.LogExceptionMiddleLevel( "calendarDetailsSecond", "Stray exception caught when updating calendar", ex );
            }
        }
    }
}
