/*
 * Builds the calendar-entries column of the user Gantt grid and connects it to mail, scheduling
 * and layout services. The constructor declares the dependencies, and Init resolves them, creates
 * the column, registers it with the Gantt, layout handler and skin provider, and subscribes to
 * click, context-menu, size and calendar-selection events. A click on an entry opens it in the
 * active mail client through the background scheduler, and a single click shows its participants.
 * The context menu gets open and create entries depending on the mail client's abilities, the
 * licensed modules and the selection. Size changes are debounced by a 500 ms timer before the
 * painter's relations are rebuilt for every user in the Gantt source.
 */
using System;
using System.Timers;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Calendar;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Config;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Mail;
using Brivevan.Cs.App.Zydesk.Features.Mail.Components;
using Brivevan.Cs.App.Zydesk.Features.Mail.Config;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Net.Mail.Notes;
using Brivevan.Cs.Lib.Net.Mail.Outlook;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.User.InnerTypes;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using CalendarEventArgs = Brivevan.Cs.App.Zydesk.Features.Calendar.CalendarEventArgs;
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// Feature component that produces the CalendarItemColumn; the Time license passed to the base
    /// constructor gates it.
    /// </summary>
    internal class cCalendarItemColumn : FeatureComponent<CalendarItemColumn>
    {
        private MailClient mailclient;
        private Brivevan.Cs.App.Zydesk.Features.Mail.Functions mailfunctions;
        private Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig lang;
        private ZUserSource usersource;
        private UserProvider userprovider;
        private IGant<User> gantt;
        private BackgroundScheduler scheduler;
        private LicenseModuleMapProvider modulemap;
        private CalendarItemPainter calendarItemPainter;
        private cCalendarEntryParticipantsDisplay calendarEntryParticipantsDisplay;
        private MailClientConfig mailConfig;
        /// <summary>
        /// Debounce timer for size changes. It is replaced on every SizeChanged and set back to
        /// null once it fires, and as a System.Timers.Timer it raises Elapsed on a thread-pool
        /// thread rather than the UI thread.
        /// </summary>
        private System.Timers.Timer relationsTimer;

        private static string logid = "Calendar";

        /// <summary>
        /// Each Require call pairs a type with the component that supplies it; every type listed
        /// here is later fetched with GetArgument in Init or in the context-menu handler.
        /// </summary>
        public cCalendarItemColumn() : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<CalendarItemDataProvider, cCalendarItemDataProvider>();
            RequireFeatureComponent<CalendarItemPainter, cCalendarItemPainter>();
            RequireFeatureComponent<Calendar.Calendar, Calendar.Components.cCalendar>();
            RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<Language.Config.LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<MailClient, cMailClient>();
            RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.Mail.Functions, cFunctions>();
            RequireFeatureComponent<DatepickerConfig, Calendar.Components.cDatePickerConfig>();
            RequireBackendComponent<ZUserSource, cZUserSource>();
            RequireBackendComponent<UserProvider, cZUserProvider>();
            RequireFeatureComponent<SkinProvider, cSkinProvider>();
            RequireFeatureComponent<BackgroundScheduler, cBackgroundScheduler>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<MailClientConfig, cMailClientConfig>();
            RequireFeatureComponent<cCalendarEntryParticipantsDisplay, cCalendarEntryParticipantsDisplay>();
        }

        /// <summary>
        /// Fills the fields that the event handlers read later; the handlers are only subscribed
        /// after these assignments, so the handlers never see these fields unset.
        /// </summary>
        protected override void Init(out CalendarItemColumn data)
        {
            lang = GetArgument<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig>();
            scheduler = GetArgument<BackgroundScheduler>();
            CalendarItemDataProvider prov = GetArgument<CalendarItemDataProvider>();
            calendarItemPainter = GetArgument<CalendarItemPainter>();
            Calendar.Calendar cal = GetArgument<Calendar.Calendar>();
            Mod.ZydeskUser.LayoutHandler layouthandler = GetArgument<Mod.ZydeskUser.LayoutHandler>();
            mailclient = GetArgument<MailClient>();
            mailfunctions = GetArgument<Brivevan.Cs.App.Zydesk.Features.Mail.Functions>();
            usersource = GetArgument<ZUserSource>();
            userprovider = GetArgument<UserProvider>();
            gantt = GetArgument<IGant<User>>();
            modulemap = GetArgument<LicenseModuleMapProvider>();
            mailConfig = GetArgument<MailClientConfig>();
            calendarEntryParticipantsDisplay = GetArgument<cCalendarEntryParticipantsDisplay>();

            DatepickerConfig dconf = GetArgument<DatepickerConfig>();
            // The column draws its rows from the data provider and its entries with the shared
            // painter, and uses the language and date-picker config for texts and ranges.
            data = new CalendarItemColumn(prov, calendarItemPainter, lang, dconf);

            data.AutoExpand = true;
            data.CalendarItemClicked += new TagEventHandler<CalendarItemColumn, CalendarItem>(data_CalendarItemClicked);
            data.CalendarItemSingleClicked += new TagEventHandler<CalendarItemColumn, CalendarItem>(data_CalendarItemSingleClicked);
            data.ColumnContextMenuOpening += new GridContextMenuStripOpeningEventHandler<User>(data_ColumnContextMenuOpening);
            // This id is also the layout key below and the argument to
            // UpdateExpandCollapseColumns, so all three uses must stay identical.
            data.TextId = "gantcolumncalendaritems";

            // The column must be registered with the Gantt before UpdateExpandCollapseColumns
            // looks it up by its id.
            gantt.RegisterColumn(data);
            // Each calendar selection change is copied into the column's Periods, just as the data
            // provider and painter components do, so all three work on the same range.
            cal.SelectionChanged += new Calendar.CalendarEventHandler(cal_SelectionChanged);
            layouthandler.Register(new GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.Public));
            GetArgument<SkinProvider>().Register(data);
            gantt.UpdateExpandCollapseColumns("gantcolumncalendaritems");

            // Size changes feed the debounce timer that rebuilds the painter relations.
            data.SizeChanged += data_SizeChanged;
        }

        /// <summary>
        /// The clicked entry arrives as Taga0 and is handed to the participants display.
        /// </summary>
        private void data_CalendarItemSingleClicked(CalendarItemColumn sender, TagEventArgs<CalendarItem> e)
        {
            calendarEntryParticipantsDisplay.DisplayParticipants(e.Taga0);
        }

        /// <summary>
        /// Debounce: each resize stops any pending timer and starts a new 500 ms one, so
        /// ResetRelations runs only after 500 ms without a further resize; resizes at 0, 200 and
        /// 400 ms give a single reset at about 900 ms. A failing Stop is only logged, so a new
        /// timer is still started.
        /// </summary>
        private void data_SizeChanged(object sender, EventArgs e)
        {
            if (this.relationsTimer != null)
            {
                try
                {
                    this.relationsTimer.Stop();
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logid, "data_SizeChanged error: ", ex);
                }
            }

            // AutoReset is left at its default of true, so it is ResetRelations that stops the
            // timer after the first tick.
            this.relationsTimer = new System.Timers.Timer(500);
            this.relationsTimer.Elapsed += ResetRelations;
            this.relationsTimer.Start();

        }

        /// <summary>
        /// Runs on a timer thread. It stops and drops the timer, then converts each user in the
        /// Gantt source to a CalendarUser by id and has the painter recompute that user's
        /// relations.
        /// </summary>
        private void ResetRelations(object sender, ElapsedEventArgs e)
        {
            try
            {
                this.relationsTimer.Stop();
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logid, "ResetRelations error: ", ex);
            }
            // With the field null, the next SizeChanged skips the Stop call and starts a fresh
            // timer.
            this.relationsTimer = null;

            foreach (User usr in this.gantt.Source.Collection)
            {
                CalendarUser usrCal = CalendarUser.FromUserID(usr.Id);
                this.calendarItemPainter.SetRelations(usrCal);
            }
        }


        /// <summary>
        /// Adds calendar entries to the grid context menu. It returns without adding anything when
        /// no usable mail client is configured or when every selected user is a room; otherwise it
        /// may add a separator, an open-calendar item and a create submenu.
        /// </summary>
        private void data_ColumnContextMenuOpening(object sender, GridContextMenuStripOpeningEventArgs<User> e)
        {
            //Only if a user is selected
            bool usrSelected = false;

            // Stays NoneAvailable when the config is missing or its terminal value is null, which
            // leads to the early return below.
            MailsClients mailsClient = MailsClients.NoneAvailable;

            Brivevan.Cs.App.Zydesk.Features.Mail.Config.MailClientConfig mailclientconfig = GetArgument<Brivevan.Cs.App.Zydesk.Features.Mail.Config.MailClientConfig>();

            if (mailclientconfig != null && mailclientconfig.Current.Terminal.Value != null)
            {
                mailsClient = mailclientconfig.Current.Terminal.Value.Value;
            }
            if (mailsClient == MailsClients.NoneAvailable || mailsClient == MailsClients.Unknown)
            {
                return;
            }

            // One qualifying user is enough: that user must have neither the Cal_Rooms sync name
            // nor the Lotus_Room type, and the loop stops at the first match.
            foreach (User usr in gantt.Selected)
            {
                //Don't Show Lotus Room
                if (usr.SyncName != SyncName.Cal_Rooms && usr.TypeName != Lib.Net.Mail.UsrTypeName.Lotus_Room)
                {
                    usrSelected = true;
                    break;
                }
            }
            if (!usrSelected)
            {
                return;
            }
            
            //separate Before Additions
            User lastsel = this.gantt?.LastSelected;
            // The separator is added only when earlier items exist, so the menu never starts with
            // one; it is skipped when the last selected user is a Lotus_Resource, which also
            // suppresses the create submenu below.
            if (lastsel != null && lastsel.TypeName != Lib.Net.Mail.UsrTypeName.Lotus_Resource)
            {
                if (e.Items.Count > 0)
                {
                    e.Items.Add(new ToolStripSeparator());
                }
            }


            // Open calendar needs exactly one selected grid row, a client that can open documents
            // and at least one of the four target modules licensed.
            if ( this.gantt.Grid.SelectedCount == 1
                && mailclient.Active.CanOpenDocument
                && (this.modulemap.HasModule(FeatureModule.Time_Target)
                || this.modulemap.HasModule(FeatureModule.Operator_Target)
                || this.modulemap.HasModule(FeatureModule.ServiceCenter_Target)
                || this.modulemap.HasModule(FeatureModule.ContactCenter_Target)))
            {
                ToolStripMenuItem mnuOpenCalendar = new ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.time_calendar_open));
                mnuOpenCalendar.Click += opencalender_Click;

                e.Items.Add(mnuOpenCalendar);
            }


            //Menu Entry for creation only for specified users
            if (lastsel != null && lastsel.TypeName != Lib.Net.Mail.UsrTypeName.Lotus_Resource)
            {
                // The same module check as for open calendar, but without the single-selection or
                // open-document requirement.
                if (this.modulemap.HasModule(FeatureModule.Time_Target)
                        || this.modulemap.HasModule(FeatureModule.Operator_Target)
                        || this.modulemap.HasModule(FeatureModule.ServiceCenter_Target)
                        || this.modulemap.HasModule(FeatureModule.ContactCenter_Target))
                {
                    ToolStripMenuItem createmenu = new ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.time_calendar_create));
                    // Each plain create item appears only if the active client supports it, and
                    // clicking it calls the matching mail function directly.
                    if (this.mailclient.Active.CanCreateAppointment)
                    {
                        createmenu.DropDownItems.Add(new ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.time_appointmentcreate), null, mailfunctions.NewAppointment));
                    }
                    if (this.mailclient.Active.CanCreateMeeting)
                    {
                        createmenu.DropDownItems.Add(new ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.time_meetingcreate), null, mailfunctions.NewMeetingSelection));
                    }
                    if (this.mailclient.Active.CanCreateMemo)
                    {
                        createmenu.DropDownItems.Add(new ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.time_memocreate), null, mailfunctions.NewMemoSelection));
                    }

                    // The create-for items also need the ShowCreateAppointment option checked,
                    // client support for creating entries for others, and exactly one selected
                    // row.
                    if (this.mailConfig.ShowCreateAppointment.Checked && mailclient.Active.CanCreateEntryFor)
                    {
                        if (this.gantt.Grid.SelectedCount == 1)
                        {
                            // This separator is added whenever the single-selection test passes,
                            // before the Lotus-only and generic create-for items.
                            createmenu.DropDownItems.Add(new ToolStripSeparator());

                            //Only Lotus supported (with other mail clients it's to complecated with permissions etc.)
                            if (this.mailConfig.Current.Terminal.Value.Value == MailsClients.Lotus)
                            {
                                // The label is the localized text, with the given fallback, plus a
                                // space and the display name of the last selected row, e.g.
                                // "Create appointment for Room 2".
                                createmenu.DropDownItems.Add(new ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.time_appointmentcreatefor, "Create appointment for") + " " + gantt.Grid.LastSelected.DisplayName, null, this.CreateAppointmentFor));
                                createmenu.DropDownItems.Add(new ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.time_meetingcreatefor, "Create meeting for") + " " + gantt.Grid.LastSelected.DisplayName, null, this.CreateMeetingFor));
                            }

                            // The generic create-for item is offered for any client that passed
                            // the checks above, not only Lotus.
                            createmenu.DropDownItems.Add(new ToolStripMenuItem(lang.EntryString(LanguageIdentifiers.time_entrycreatefor) + " " + gantt.Grid.LastSelected.DisplayName, null, this.CreateEntryFor));
                        }
                    }
                    // The submenu is only added when it holds items; a client with none of the
                    // create abilities and the option unchecked yields no create menu.
                    if (createmenu.DropDownItems.Count > 0)
                    {
                        e.Items.Add(createmenu);
                    }
                }
            }
        }

        /// <summary>
        /// The three create-for handlers wrap the mail functions in a task with a localized
        /// progress text and run it on the background scheduler; no user is passed from here.
        /// </summary>
        private void CreateEntryFor(object sender, EventArgs args)
        {
            BackgroundTask task = new CreateEntryTask(this.mailfunctions, this.lang.EntryString(LanguageIdentifiers.time_entrycreating));
            this.scheduler.RunTask(task);
        }
        private void CreateAppointmentFor(object sender, EventArgs args)
        {
            BackgroundTask task = new CreateAppointmentForTask(this.mailfunctions, this.lang.EntryString(LanguageIdentifiers.time_appointmentforcreating, "Creating appointment"));
            this.scheduler.RunTask(task);
        }
        private void CreateMeetingFor(object sender, EventArgs args)
        {
            BackgroundTask task = new CreateMeetingForTask(this.mailfunctions, this.lang.EntryString(LanguageIdentifiers.time_meetingforcreating, "Creating meeting"));
            this.scheduler.RunTask(task);
        }


        /// <summary>
        /// With exactly one selected row, the client is opened on a separate named thread so the
        /// click handler does not wait for it. The log line records only that the thread was
        /// started; errors inside the thread are caught in openCalendar, not here.
        /// </summary>
        private void opencalender_Click(object sender, EventArgs e)
        {
            if (mailclient.Active != null)
            {
                try
                {
                    if (this.gantt.Grid.SelectedCount == 1)
                    {
                        System.Threading.Thread thread = new System.Threading.Thread(this.openCalendar);
                        thread.Name = "openCalendar";
                        thread.Start();
                        Log.LogOkTopLevel(logid, "opencalender_Click: Mailclient open event sent");
                    }
                }
                catch (Exception ex)
                {
                    Log.LogExceptionMiddleLevel(logid, "opencalender_Click: Mailclient open error", ex);
                    MdiMessageBox.Show("Mailclient open error: " + ex.Message);
                }
            }
            else
            {
                Log.LogWarningTopLevel(logid, "opencalender_Click: No mailclient is selected");
            }
        }

        /// <summary>
        /// Reads SelectedAt(0) when the thread runs, so the row used is the one selected at that
        /// moment.
        /// </summary>
        private void openCalendar()
        {
            try
            {
                mailclient.Active.OpenClient(this.gantt.Grid.SelectedAt(0));
            }
            catch (Exception ex)
            {
                Log.LogExceptionMiddleLevel(logid, "openCalendar: Mailclient open error", ex);
                MdiMessageBox.Show("Mailclient open error: " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the clicked entry in the active client on the scheduler. Outlook gets the entry's
        /// owner and its long id; Notes gets only the UnID when the entry belongs to the logged-in
        /// user, and the owner plus the UnID otherwise. No task is scheduled for any other client
        /// type.
        /// </summary>
        private void data_CalendarItemClicked(CalendarItemColumn sender, TagEventArgs<CalendarItem> e)
        {
            if (mailclient.Active != null)
            {
                try
                {
                    IMailClient mail = mailclient.Active;
                    if (mail is OutlookMailClient)
                    {
                        // The owner is looked up here on the UI thread, while the lambda reads the
                        // entry's id only when the task runs; failures of OpenDocument come back
                        // as an Error to ScheduleTask, not to this catch.
                        User user = userprovider.GetUserFromId(e.Taga0.UserId);

                        this.scheduler.RunTask(new ScheduleTask(
                            () => mail.OpenDocument(user, e.Taga0.XeIdLong.Value), this.lang.EntryString(LanguageIdentifiers.time_entryopen)));
                    }
                    else if (mail is NotesMailClient)
                    {
                        int usrid = e.Taga0.UserId;
                        if (usrid.Equals(this.usersource.LoggedIn.Id))
                        {
                            this.scheduler.RunTask(new ScheduleTask(
                                () => mail.OpenDocument(e.Taga0.UnID.Value), this.lang.EntryString(LanguageIdentifiers.time_entryopen)));
                        }
                        else
                        {
                            User user = userprovider.GetUserFromId(e.Taga0.UserId);
                            this.scheduler.RunTask(new ScheduleTask(
                                () => mail.OpenDocument(user, e.Taga0.UnID.Value), this.lang.EntryString(LanguageIdentifiers.time_entryopen)));
                        }
                    }

                    Log.LogOkTopLevel(logid, "Document opened");
                }
                catch (Exception ex)
                {
                    MdiMessageBox.Show("Could not open document (" + ex.Message + ")");
                    Log.LogExceptionMiddleLevel(logid, "data_CalendarItemClicked: Could not open document, mailclient error", ex);
                }

            }
            else
            {
                Log.LogWarningTopLevel(logid, "data_CalendarItemClicked: No mailclient is selected");
            }
        }


        /// <summary>
        /// Keeps the column's visible periods equal to the calendar selection.
        /// </summary>
        private void cal_SelectionChanged(object sender, CalendarEventArgs e)
        {
            this.TData.Periods = e.Selection;
        }

        /// <summary>
        /// Adapts a delegate that returns a mail Error into a BackgroundTask with a progress
        /// display, an estimate of 10000 and a maximum of 60000.
        /// </summary>
        class ScheduleTask : BackgroundTask
        {
            public delegate Error Task();

            private Task task;

            public ScheduleTask(Task task, string desc) : base("Open Entry", desc)
            {
                this.task = task;
                this.showprogress = true;
                this.timesestimate = 10000;
                this.maxtime = 60000;
            }

            /// <summary>
            /// Any error code other than None marks the task failed; the error is logged as an
            /// exception when it carries one, and as a warning otherwise.
            /// </summary>
            public override void RunTask()
            {
                Error error = this.task();
                if (error.ErrorCode != Lib.Net.Mail.Error.Code.None)
                {
                    this.Failed = true;

                    if (error.Exception == null)
                    {
                        Log.LogWarningTopLevel(logid, "Background task error: " + error.Message);
                    }
                    else
                    {
                        Log.LogExceptionTopLevel(logid, "Background task error: " + error.Message, error.Exception);
                    }
                }
            }
        }
    }
}
