/*
 * Adds four calendar commands to the main menu and to a customizable toolbar: appointment,
 * meeting, memo and out-of-office. Init creates one ToolStripItemProvider per command, turns each
 * into a menu item and a toolbar button, and wires its CheckedChanged event. The handlers treat a
 * check as a click: they clear it and start either the matching background task or the
 * out-of-office database. License modules decide which entries appear, and out-of-office only
 * shows for the Notes client. Its enabled state follows the out-of-office URL setting.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Mail.Components
{
    using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;
    class cToolStripItems : FeatureComponent<cToolStripItems>
    {
        /// <summary>
        /// Passed to every creation task started from the handlers.
        /// </summary>
        Functions mailFunctions;
        Config.MailClientConfig config;
        BackgroundScheduler scheduler;
        LanguageConfig langconf;

        /// <summary>
        /// Stays null unless an Operator_Target or Time_Target module is licensed; exposed through
        /// Calendar.
        /// </summary>
        ExtendedToolStripMenuItem calendar;

        ToolStripItemProvider appointment;
        ToolStripItemProvider meeting;
        ToolStripItemProvider memo;
        ToolStripItemProvider outOfOffice;

        public ExtendedToolStripMenuItem Calendar
        {
            get
            {
                return calendar;
            }
        }

        public cToolStripItems()
            : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<Functions, cFunctions>();
            RequireFeatureComponent<IZydeskForm, MainForm.Components.cIZydeskForm>();
            RequireFeatureComponent<LayoutHandler, Layout.Components.cLayoutHandler>();
            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
            RequireFeatureComponent<Config.MailClientConfig, Mail.Components.cMailClientConfig>();
            RequireBackendComponent<License.LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
            RequireFeatureComponent<BackgroundScheduler, MainForm.Components.cBackgroundScheduler>();
        }

        /// <summary>
        /// Returns true only when the configured terminal value is MailsClients.none; a null config
        /// or a null terminal value yields false.
        /// </summary>
        protected override bool AbortInit
        {
            get
            {
                var configData = GetArgument<Config.MailClientConfig>();

                if( configData != null && configData.Current.Terminal.Value != null && 
                configData.Current.Terminal.Value.Value == MailsClients.none)
                    return true;

                return false;
            }
        }

        //Initialisierungsmethode
        protected override void Init(out cToolStripItems data)
        {
            var calendarFunctions = GetArgument<Functions>();
            var zydeskForm = GetArgument<IZydeskForm>();
            var layoutHandler = GetArgument<LayoutHandler>();
            langconf = GetArgument<LanguageConfig>();
            config = GetArgument<Config.MailClientConfig>();
            var licenses = GetArgument<License.LicenseModuleMapProvider>();
            scheduler = GetArgument<BackgroundScheduler>();

            data = this;
            mailFunctions = calendarFunctions;

            // The four providers share the calendar shortcut group and differ by id and caption.
            // Each caption gets a trailing ellipsis, so a caption "New memo" is shown as "New
            // memo...".
            appointment = new ToolStripItemProvider("mail_appointment", langconf.EntryString(LanguageIdentifiers.shortcutgroup_calendar),
                                                     langconf.EntryString(LanguageIdentifiers.mail_appointmentcreate) + "...");
            meeting = new ToolStripItemProvider("mail_meeting", langconf.EntryString(LanguageIdentifiers.shortcutgroup_calendar), 
                                                     langconf.EntryString(LanguageIdentifiers.mail_meetingcreate) + "...");
            memo = new ToolStripItemProvider("mail_memo", langconf.EntryString(LanguageIdentifiers.shortcutgroup_calendar), 
                                                     langconf.EntryString(LanguageIdentifiers.mail_memocreate) + "...");
            outOfOffice = new ToolStripItemProvider("mail_out_of_office", langconf.EntryString(LanguageIdentifiers.shortcutgroup_calendar),
                                                     langconf.EntryString(LanguageIdentifiers.mail_outoffoffice) + "...");

            appointment.CheckedChanged += appointment_CheckedChanged;
            meeting.CheckedChanged += meeting_CheckedChanged;
            memo.CheckedChanged += memo_CheckedChanged;
            outOfOffice.CheckedChanged += outOfOffice_CheckedChanged;

            #region MenuItems
            // Without either target module no calendar menu is created; the out-of-office and
            // registration steps below test the same modules.
            if (licenses.HasModule(FeatureModule.Operator_Target) || licenses.HasModule(FeatureModule.Time_Target))
            {
                calendar = new ExtendedToolStripMenuItem("mail_toolstrip_calendar", langconf.EntryString(LanguageIdentifiers.mail_menuitem), false);
                
                calendar.DropDown.Items.Add(appointment.ToToolStripMenuItem());
                calendar.DropDown.Items.Add(meeting.ToToolStripMenuItem());
                calendar.DropDown.Items.Add(memo.ToToolStripMenuItem());
            }

                // The out-of-office menu entry needs all three: the Time_OutOfOffice module, Notes
                // as the selected client, and a target module so that the calendar menu exists.
                if (licenses.HasModule(FeatureModule.Time_OutOfOffice) )
                { 
                    if (config != null && config.Current.Terminal.Value != null && MailsClients.notes == config.Current.Terminal.Value.Value)
                    { 
                        if (licenses.HasModule(FeatureModule.Operator_Target) || licenses.HasModule(FeatureModule.Time_Target) )
                            calendar.DropDown.Items.Add(outOfOffice.ToToolStripMenuItem());
                    }
                }

            // Registers the menu only when it was built above, using the same license test.
            if( licenses.HasModule(FeatureModule.Operator_Target) || licenses.HasModule(FeatureModule.Time_Target) )
                zydeskForm.RegisterToolStripMenuBaseItem(calendar, calendar);

            #endregion MenuItems

            #region ToolStrip
            var toolbar = new CustomizableToolStrip();
            toolbar.Text = langconf.EntryString(LanguageIdentifiers.mail_menuitem);

            var toolbarAppointment = appointment.ToToolStripButton();
            var toolbarMeeting = meeting.ToToolStripButton();
            var toolbarMemo = memo.ToToolStripButton();
            var toolbarOutOfOffice = outOfOffice.ToToolStripButton();

            // Buttons show their tooltip as text, and the tooltip then drops its "&" mnemonic
            // markers. For example, "&Memo..." stays as the button text while the tooltip reads
            // "Memo...".
            toolbarAppointment.Text = toolbarAppointment.ToolTipText;
            toolbarAppointment.ToolTipText = toolbarAppointment.ToolTipText.Replace("&", "");
            toolbarMeeting.Text = toolbarMeeting.ToolTipText;
            toolbarMeeting.ToolTipText = toolbarMeeting.ToolTipText.Replace("&", "");
            toolbarMemo.Text = toolbarMemo.ToolTipText;
            toolbarMemo.ToolTipText = toolbarMemo.ToolTipText.Replace("&", "");
            toolbarOutOfOffice.Text = toolbarOutOfOffice.ToolTipText;
            toolbarOutOfOffice.ToolTipText = toolbarOutOfOffice.ToolTipText.Replace("&", "");

            toolbar.Items.Add(toolbarAppointment);
            toolbar.Items.Add(toolbarMeeting);
            toolbar.Items.Add(toolbarMemo);
            // The out-of-office button follows the same module and Notes rule as the menu entry
            // but does not need a target module.
            if (licenses.HasModule(FeatureModule.Time_OutOfOffice ))
            {
                if (config != null && config.Current.Terminal.Value != null && MailsClients.notes == config.Current.Terminal.Value.Value)
                {
                    toolbar.Items.Add(toolbarOutOfOffice);
                    // Without a configured URL the command is shown disabled with an explanatory
                    // tooltip rather than hidden.
                    if(!config.OutOfOffice.HasUrl)
                    {
                        outOfOffice.Enabled = false;
                        outOfOffice.ChangeToolTip(langconf.EntryString(LanguageIdentifiers.mail_outoffoffice_needs_to_be_configured));
                    }
                }
            }

            // Subscribed even when out-of-office is not shown, so the enabled state and tooltip
            // follow later URL changes.
            config.OutOfOffice.valueChanged += OutOfOffice_valueChanged;

            // The toolbar is registered under "mail_items", and its layout is kept in the account
            // layout family under "toolstripmainfunctions".
            ToolStripItemProvider menuHandler = zydeskForm.RegisterToolStrip(toolbar, toolbar, "mail_items");
            layoutHandler.Register(new ToolStripLayoutHandler(menuHandler, toolbar, LayoutFamily.Account, "toolstripmainfunctions"));
            #endregion ToolStrip
        }

        /// <summary>
        /// Re-evaluates availability whenever the out-of-office setting changes; the empty tooltip
        /// removes the earlier hint once a URL exists.
        /// </summary>
        private void OutOfOffice_valueChanged(object sender, EventArgs e)
        {
            outOfOffice.Enabled = config.OutOfOffice.HasUrl;
            if(!outOfOffice.Enabled)
            {
                outOfOffice.ChangeToolTip(langconf.EntryString(LanguageIdentifiers.mail_outoffoffice_needs_to_be_configured));
            }
            else
            {
                outOfOffice.ChangeToolTip("");
            }
        }

        private void outOfOffice_CheckedChanged(object sender, EventArgs e)
        {
            // Checked is reset first so the item acts like a push button and the next click raises
            // the event again. If the reset itself raises CheckedChanged, the guard ignores it
            // because Checked is then false.
            if (outOfOffice.Checked)
            {
                outOfOffice.Checked = false;
                OutOfOffice(sender, e);
            }
        }

        private void memo_CheckedChanged(object sender, EventArgs e)
        {
            if (memo.Checked)
            {
                memo.Checked = false;
                // The creation runs as a background task handed to the scheduler, labelled with a
                // localized status text; the meeting and appointment handlers follow the same
                // pattern.
                BackgroundTask bt = new Tasks.CreateMemoTask(mailFunctions, langconf.EntryString(LanguageIdentifiers.time_memocreating));
                scheduler.RunTask(bt);
            }
        }
        private void meeting_CheckedChanged(object sender, EventArgs e)
        {
            if (meeting.Checked)
            {
                meeting.Checked = false;
                BackgroundTask bt = new Tasks.CreateMeetingTask(mailFunctions, langconf.EntryString(LanguageIdentifiers.time_meetingcreating));
                scheduler.RunTask(bt);
            }
        }
        private void appointment_CheckedChanged(object sender, EventArgs e)
        {
            if (appointment.Checked)
            {
                appointment.Checked = false;
                BackgroundTask bt = new Tasks.CreateAppointmentTask(mailFunctions, langconf.EntryString(LanguageIdentifiers.time_appointmentcreating));
                scheduler.RunTask(bt);
            }
        }

        private void OutOfOffice( object sender, EventArgs e)
        {
            if(config.OutOfOffice.HasUrl)
            {
                string url = "notes://" + config.OutOfOffice.Server + "/" + config.OutOfOffice.Database + "?OpenDatabase";
                var processStarter = new Process();
                var processInfo = new ProcessStartInfo(url);
                processStarter.StartInfo = processInfo;
                try
                {
                    Log.LogOkMiddleLevel(logId, "Out-of-office started with " + url);
                    processStarter.Start();
                }
                catch ( Exception ex)
                {
                    Log.LogExceptionMiddleLevel(logId, "Error in Out-of-office process start", ex);
                    // Launch failures are logged and shown to the user; nothing is rethrown.
                    MdiMessageBox.Show("Error in Out-of-office: " + ex.Message);
                }
            }
            else
            {
                // Without a URL only a warning is logged, and the user gets no message.
                Log.LogWarningMiddleLevel(logId, "Could not start Out-of-office. Configuration not set");
            }
        }

        /// <summary>
        /// Shared source name for every log entry written by this class.
        /// </summary>
        static string logId = "ToolStripItems Mail";
    }
}
