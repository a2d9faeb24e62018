/*
 * Wires the calendar MDI child window into the main form and keeps its selected date in step with
 * the real date. The constructor declares the components this one depends on. Init fetches each of
 * them, builds the Calendar with localized month names and datepicker settings, and registers it
 * for layout and skinning. It also subscribes to gant key events, the refresh button, datepicker
 * changes and form load. After Init, a one-minute timer and the system power-mode event both feed
 * CheckDate, which uses loadDate and curPowerMode to select today once the day changes while the
 * machine is awake.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Timers;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Config;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

namespace Brivevan.Cs.App.Zydesk.Features.Calendar.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    class cCalendar : FeatureComponent<Calendar>
    {
        /// <summary>
        /// The Calendar that Init also hands out as the component data; the form-load handler and
        /// CheckDate use it directly, and the timer uses it as its synchronizing object.
        /// </summary>
        private Calendar calendar;
        private DatepickerConfig datepickerconfig;
        /// <summary>
        /// Date of the last jump to today; it starts at construction time and only CheckDate moves
        /// it.
        /// </summary>
        private DateTime loadDate = DateTime.Now;
        private System.Timers.Timer updateDateTimer;
        /// <summary>
        /// Starts as Resume so day changes are acted on before any power event arrives; it holds
        /// Suspend between the suspend and resume notifications.
        /// </summary>
        private PowerModes curPowerMode = PowerModes.Resume;

        /// <summary>
        /// Each Require call pairs a type with the component that supplies it; Init fetches every
        /// one of them back with GetArgument.
        /// </summary>
        public cCalendar()
            : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireBackendComponent<ZydeskUserIdentifier, cZydeskUserIdentifier>();
            RequireFeatureComponent<LayoutHandler, Layout.Components.cLayoutHandler>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<DatepickerConfig, cDatePickerConfig>();
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<SkinProvider, cSkinProvider>();
            RequireFeatureComponent<Gant.Refresh, Brivevan.Cs.App.Zydesk.Features.Time.Components.cRefresh>();
        }

        protected override void Init(out Calendar data)
        {
            IZydeskForm zydeskForm = GetArgument<IZydeskForm>();
            ZydeskUserIdentifier zydeskUser = GetArgument<ZydeskUserIdentifier>();
            LayoutHandler layoutHandler = GetArgument<LayoutHandler>();
            LanguageConfig languageConfig = GetArgument<LanguageConfig>();
            IGant<User> gant = GetArgument<IGant<User>>();
            GetArgument<Gant.Refresh>().RefreshPressed += cCalendar_RefreshPressed;

            datepickerconfig = GetArgument<DatepickerConfig>();
            datepickerconfig.ValueChanged += datepickerconfig_ValueChanged;

            // Twelve entries in calendar order, January at index 0, published through the static
            // DateTimeUtils.MonthNames before the Calendar is constructed.
            List<string> monthNames = new List<string>();
            monthNames.Add(languageConfig.EntryString(LanguageIdentifiers.calendar_january));
            monthNames.Add(languageConfig.EntryString(LanguageIdentifiers.calendar_february));
            monthNames.Add(languageConfig.EntryString(LanguageIdentifiers.calendar_march));
            monthNames.Add(languageConfig.EntryString(LanguageIdentifiers.calendar_april));
            monthNames.Add(languageConfig.EntryString(LanguageIdentifiers.calendar_may));
            monthNames.Add(languageConfig.EntryString(LanguageIdentifiers.calendar_june));
            monthNames.Add(languageConfig.EntryString(LanguageIdentifiers.calendar_july));
            monthNames.Add(languageConfig.EntryString(LanguageIdentifiers.calendar_august));
            monthNames.Add(languageConfig.EntryString(LanguageIdentifiers.calendar_september));
            monthNames.Add(languageConfig.EntryString(LanguageIdentifiers.calendar_october));
            monthNames.Add(languageConfig.EntryString(LanguageIdentifiers.calendar_november));
            monthNames.Add(languageConfig.EntryString(LanguageIdentifiers.calendar_december));

            DateTimeUtils.MonthNames = monthNames.ToArray();

            calendar = new Calendar(languageConfig);
            calendar.CurrentCulture = TimeHelper.GetCultureInfo();
            // These are only the initial spans; datepickerconfig_ValueChanged copies later changes
            // across.
            calendar.DaysSelection = datepickerconfig.DaysSelection;
            calendar.VacationSelection = datepickerconfig.VacationSelection;
            //
            // calendar stuff
            //
            ToolStripItemProvider calendarprovider = zydeskForm.RegisterMdiChildForm(calendar, "calendar_calendar");
            // Selecting today is not done here but deferred to the main form's Load event through
            // zydeskForm_Load.
            zydeskForm.Load += zydeskForm_Load;
            layoutHandler.Register(new MdiChildLayoutHandler(calendarprovider, calendar, (MdiMainForm)zydeskForm, "mdichildformcalendar"));
            //
            // gant stuff
            //
            gant.KeyArrowLeftPressed += gant_KeyArrowLeftPressed;
            gant.KeyArrowRightPressed += gant_KeyArrowRightPressed;
            gant.SelectCurrentDate += gant_SelectCurrentDate;

            data = calendar;
            // Register returns the provider, so one chain registers the calendar as MDI child
            // form, then its DatePicker, then the calendar itself.
            GetArgument<SkinProvider>()
                .Register((MdiChildForm)data)
                .Register(data.DatePicker)
                .Register(data);
            // single instance of timer handles a day change while program is running and resuming
            updateDateTimer = new System.Timers.Timer();
            // With AutoReset true the timer keeps firing every 60 000 ms instead of once.
            updateDateTimer.Interval = 1000 * 60; // check every minute
            updateDateTimer.AutoReset = true;
            // Elapsed would otherwise run on a thread-pool thread; with the calendar as
            // SynchronizingObject it is invoked on the calendar's own thread, where CheckDate
            // calls SelectToday.
            updateDateTimer.SynchronizingObject = calendar;
            updateDateTimer.Elapsed += UpdateDateTimer_Elapsed;
            updateDateTimer.Start();

            // A day change that happened during sleep is caught as soon as the resume event
            // arrives, without waiting for the next tick.
            SystemEvents.PowerModeChanged += SystemEvents_PowerModeChanged;
        }

        private void cCalendar_RefreshPressed(object sender, EventArgs e)
        {
            TData.Ping();
        }

        /// <summary>
        /// The gant's left and right arrow keys and its current-date request are forwarded to
        /// SelectLeft, SelectRight and SelectToday on the component data.
        /// </summary>
        private void gant_KeyArrowLeftPressed(object sender, EventArgs e)
        {
            TData.SelectLeft();
        }

        private void gant_KeyArrowRightPressed(object sender, EventArgs e)
        {
            TData.SelectRight();
        }

        private void gant_SelectCurrentDate(object sender, EventArgs e)
        {
            TData.SelectToday();
        }

        /// <summary>
        /// Both values are copied whichever one fired, so the calendar always holds the
        /// datepicker's current pair.
        /// </summary>
        private void datepickerconfig_ValueChanged(object sender, EventArgs e)
        {
            TData.DaysSelection = datepickerconfig.DaysSelection;
            TData.VacationSelection = datepickerconfig.VacationSelection;
        }

        private void zydeskForm_Load(object sender, EventArgs e)
        {
            calendar.SelectToday();
        }

        /// <summary>
        /// Compares only the day-of-month numbers. With loadDate on the 14th and now on the 15th,
        /// it logs, selects today and moves loadDate to now. While curPowerMode is Suspend it only
        /// logs and leaves loadDate alone, so the next check after Resume still sees the
        /// difference.
        /// </summary>
        private void CheckDate()
        {
            if (DateTime.Now.Day != loadDate.Day)
            {
                Log.LogOkLowLevel("Calendar", $"CheckDate. curren day = {DateTime.Now.Day}, day of loadDate = {loadDate.Day}, powerMode = {curPowerMode}");
                if (curPowerMode == PowerModes.Resume)
                {
                    calendar.SelectToday();
                    loadDate = DateTime.Now;
                }
            }
        }

        private void UpdateDateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            CheckDate();
        }

        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Only Resume and Suspend change state; any other mode, such as StatusChange, matches
            // no case and is ignored.
            switch (e.Mode)
            {
                case PowerModes.Resume:
                    curPowerMode = PowerModes.Resume;
                    CheckDate();
                    break;
                case PowerModes.Suspend:
                    curPowerMode = PowerModes.Suspend;
                    break;
            }
        }
    }
}
