/*
 * Builds the "available from" gantt column for the Time license and keeps a shared
 * CalendarAvailableDataProvider in step with the gantt, date picker, display-hours button, refresh
 * and configuration events. Init creates and registers the column, subscribes to those events and
 * then calls UpdateRange once to seed the provider. After that, refresh clears the provider, while
 * provider updates and applied configuration repaint the column. Two shortcut items move the date
 * picker to today or to the selected user's available date, then uncheck themselves so they behave
 * like buttons.
 */
using System;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Components;
using Brivevan.Cs.App.Zydesk.Features.Time.Config;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Config;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.Mod.Calendar;
using ZModUser = Brivevan.Cs.Mod.User.User;
using ZydCalendar = Brivevan.Cs.App.Zydesk.Features.Calendar.Calendar;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using System.Windows.Forms;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
  class cCalendarAvailbleItemColumn : FeatureComponent<CalendarAvailableItemColumn>
  {
    private CalendarAvailableDataProvider provider;

    private DisplayhoursToolDropDownButton displaybutton;
    private DatePicker datepicker;
    private IGant<ZModUser> gant;
    private Shortcuts shortcuts;
    private ToolStripItemProvider gotoToday;
    private ToolStripItemProvider gotoAvailable;

    /// <summary>
    /// Needs the Time license, and every component required here is one that Init reads back
    /// through GetArgument, so removing a requirement leaves a GetArgument without its source.
    /// </summary>
    public cCalendarAvailbleItemColumn() : base(new []{FeatureLicense.Time})
    {
      RequireFeatureComponent<IGant<ZModUser>, cGant>();
      RequireBackendComponent<LanguageConfig, cLanguageConfig>();
      RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
      RequireFeatureComponent<DatepickerConfig, cDatePickerConfig>();
      RequireFeatureComponent<cToolStripItems, cToolStripItems>();
      RequireFeatureComponent<ZydCalendar, cCalendar>();
      RequireFeatureComponent<TimeConfig, cTimeConfig>();
      RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
      RequireFeatureComponent<Refresh, cRefresh>();
      RequireFeatureComponent<CalendarAvailableDataProvider, cCalendarAvailableDataProvider>();
    }

    protected override void Init(out CalendarAvailableItemColumn data)
    {
      gant = GetArgument<IGant<ZModUser>>();
      LanguageConfig langconf = GetArgument<LanguageConfig>();
      LayoutHandler layouthandler = GetArgument<LayoutHandler>();
      DatepickerConfig datepickerconfig = GetArgument<DatepickerConfig>();
      TimeConfig timeconf = GetArgument<TimeConfig>();

      // Apply later reads the shortcut keys from this same Shortcuts object rather than fetching
      // TimeConfig again.
      shortcuts = timeconf.Shortcuts;
      GetArgument<Refresh>().RefreshPressed += cCalendarAvailbleItemColumn_RefreshPressed;

      provider = GetArgument<CalendarAvailableDataProvider>();

      // Every data update from the provider repaints the column.
      provider.DataUpdate += provider_DataUpdate;
      CalendarAvailableItemPainter painter = new CalendarAvailableItemPainter(datepickerconfig, langconf);
      data = new CalendarAvailableItemColumn(provider, painter);
      // Apply copies the grace period again after the configuration changes, so both places must
      // read the same setting.
      provider.GracePeriod = timeconf.AvailableFrom.GracePeriod;
      data.Text = langconf.EntryString(LanguageIdentifiers.time_gantt_availablefrom_column);
      // The same TextId is the key given to the layout handler, which ties the stored grid layout
      // to this column.
      data.TextId = "gantcolumncalendaritemavailablefrom";

      gant.RegisterColumn(data);
      layouthandler.Register(new GridColumnLayoutHandler<ZModUser>(data, data.TextId, LayoutFamily.STANDARD));

      displaybutton = GetArgument<cToolStripItems>().Displaybutton;
      displaybutton.DisplayRangeChanged += displaybutton_DisplayRangeChanged;
      datepicker = GetArgument<ZydCalendar>().DatePicker;
      datepicker.DateSelectionChanged += datepicker_DateSelectionChanged;

      // Both shortcut items sit in the calendar shortcut group and take their keys from shortcuts,
      // and Apply refreshes their tooltips from the same fields.
      gotoToday = new ToolStripItemProvider("timegototoday", langconf.EntryString(LanguageIdentifiers.shortcutgroup_calendar), langconf.EntryString(LanguageIdentifiers.time_shortcut_goto_today), null, shortcuts.GotoToday);
      gotoAvailable = new ToolStripItemProvider("timegotoavailable", langconf.EntryString(LanguageIdentifiers.shortcutgroup_calendar), langconf.EntryString(LanguageIdentifiers.time_shortcut_goto_available), null, shortcuts.GotoAvailable);

      gotoToday.CheckedChanged += gotoToday_CheckedChanged;
      gotoAvailable.CheckedChanged += gotoAvailable_CheckedChanged;

      // Runs once here so the provider matches the current date selection and hour window before
      // any change event fires. It must follow the assignments of datepicker and displaybutton.
      UpdateRange();

      GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += cCalendarAvailbleItemColumn_Apply;
    }

    private void cCalendarAvailbleItemColumn_RefreshPressed(object sender, EventArgs e)
    {
      // Refresh throws away the provider's data rather than repainting it.
      provider.Clear();
    }

    private void provider_DataUpdate(object sender, EventArgs e)
    {
      TData.Invalidate();
    }

    private void cCalendarAvailbleItemColumn_Apply(object sender, EventArgs e)
    {
      // The shortcut keys may have changed in the configuration, so the tooltips are rebuilt
      // before the grace period is reread and the column repaints.
      gotoToday.UpdateTooltipShortcut(shortcuts.GotoToday);
      gotoAvailable.UpdateTooltipShortcut(shortcuts.GotoAvailable);
      provider.GracePeriod = GetArgument<TimeConfig>().AvailableFrom.GracePeriod;
      TData.Invalidate();
    }

    private void gotoToday_CheckedChanged(object sender, EventArgs e)
    {
      // Acts only when the item becomes checked and then resets it. If the reset raises
      // CheckedChanged again, this test makes the second call do nothing.
      if (gotoToday.Checked)
      {
        datepicker.SelectDate(DateTime.Now.Date);
        gotoToday.Checked = false;
      }
    }

    private void gotoAvailable_CheckedChanged(object sender, EventArgs e)
    {
      if (gotoAvailable.Checked)
      {
        // With no selection, or a null LastSelected, the date stays as it is, but the item is
        // still unchecked below.
        if (gant.HasSelection)
        {
          ZModUser user = gant.LastSelected;
          if (user != null)
          {
            DateTime avail = provider.AvailableFrom(user.Id);
            // Only the date part is used, so the time of day in the available timestamp is
            // dropped.
            datepicker.SelectDate(avail.Date);
          }
        }

        gotoAvailable.Checked = false;
      }
    }

    private void datepicker_DateSelectionChanged(object sender, DatePickerEventArgs e)
    {
      UpdateRange();
    }

    private void displaybutton_DisplayRangeChanged(object sender, EventArgs e)
    {
      UpdateRange();
    }

    private void UpdateRange()
    {
      // Weekend days are included only when the current picker selection contains them.
      provider.IncludeSaturday = datepicker.SelectedDatesContainsSaturday;
      provider.IncludeSunday = datepicker.SelectedDatesContainsSunday;
      // Whole hours become times of day, for example DisplayFromHour 7 and DisplayToHour 18 give a
      // window from 07:00 to 18:00.
      provider.DaydisplayBegin = new TimeSpan(displaybutton.DisplayFromHour, 0, 0);
      provider.DaydisplayEnd = new TimeSpan(displaybutton.DisplayToHour, 0, 0);
    }
  }
}
