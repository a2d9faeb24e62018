/*
 * Builds the calendar's toolbar from nine display items and registers them with the calendar, the
 * main form and the layout handler. Init creates each item with its own id, the localized layout
 * shortcut group, the calendar and a localized tooltip. It then turns every item into a toolstrip
 * button twice: once for the calendar's own item list and once for a CustomizableToolStrip. Both
 * lists use the same order, with separators after the two single-layout items and before the
 * weekends item. The strip goes to the main form, and the returned provider plus all nine items
 * get layout handlers under LayoutFamily.Calendar.
 */
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Calendar.ToolStripItems;
using Brivevan.Cs.Mod.ZydeskUser;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

namespace Brivevan.Cs.App.Zydesk.Features.Calendar.Components
{
    class cToolStripItems : FeatureComponent<cToolStripItems>
    {
        public cToolStripItems()
            : base(FeatureLicense.Time)
        {
            // Requiring Calendar with cCalendar as its supplier is what lets Init get the calendar
            // back through GetArgument<Calendar>.
            RequireFeatureComponent<Calendar, cCalendar>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<LayoutHandler, Layout.Components.cLayoutHandler>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out cToolStripItems data)
        {
            Calendar calendar = GetArgument<Calendar>();
            IZydeskForm zydeskForm = GetArgument<IZydeskForm>();
            LayoutHandler layoutHandler = GetArgument<LayoutHandler>();
            LanguageConfig languageConfig = GetArgument<LanguageConfig>();

            // The component's data is the component itself; everything built below is handed to
            // other objects rather than kept in fields.
            data = this;

            CustomizableToolStrip cts = new CustomizableToolStrip();

            // All nine items share the shortcutgroup_layout group name; the first argument is each
            // item's own id and the last its tooltip text.
            SingleHorz single_horz = new SingleHorz(
                "calendar_display_single_horizontal",
                languageConfig.EntryString(LanguageIdentifiers.shortcutgroup_layout),
                calendar,
                languageConfig.EntryString(LanguageIdentifiers.calendar_tooltip_multiple_horizontal));

            SingleVert single_vert = new SingleVert(
                "calendar_display_single_vertical",
                languageConfig.EntryString(LanguageIdentifiers.shortcutgroup_layout),
                calendar,
                languageConfig.EntryString(LanguageIdentifiers.calendar_tooltip_multiple_vertical));

            DisplayDay displayday = new DisplayDay(
                "calendar_display_day",
                languageConfig.EntryString(LanguageIdentifiers.shortcutgroup_layout),
                calendar,
                languageConfig.EntryString(LanguageIdentifiers.calendar_tooltip_day));
           
            DisplayDays displaydays = new DisplayDays(
                "calendar_display_days",
                languageConfig.EntryString(LanguageIdentifiers.shortcutgroup_layout),
                calendar,
                languageConfig.EntryString(LanguageIdentifiers.calendar_tooltip_days));

            DisplayWeek displayweek = new DisplayWeek(
                "calendar_display_week",
                languageConfig.EntryString(LanguageIdentifiers.shortcutgroup_layout),
                calendar,
                languageConfig.EntryString(LanguageIdentifiers.calendar_tooltip_one_week));

            Display2Weeks display2weeks = new Display2Weeks(
                "calendar_display_2_weeks",
                languageConfig.EntryString(LanguageIdentifiers.shortcutgroup_layout),
                calendar,
                languageConfig.EntryString(LanguageIdentifiers.calendar_tooltip_two_weeks));

            DisplayMonth displaymonth = new DisplayMonth(
                "calendar_display_month",
                languageConfig.EntryString(LanguageIdentifiers.shortcutgroup_layout),
                calendar,
                languageConfig.EntryString(LanguageIdentifiers.calendar_tooltip_month));

            DisplayVacation displayvacation = new DisplayVacation(
                "calendar_display_vacation",
                languageConfig.EntryString(LanguageIdentifiers.shortcutgroup_layout),
                calendar,
                languageConfig.EntryString(LanguageIdentifiers.calendar_tooltip_vacation));

            // Weekends uses calendar_weekends as its tooltip here and again as its Text below,
            // while the display-mode items get no Text in this method.
            DisplayWeekends displayWeekends = new DisplayWeekends(
                "calendar_display_weekends",
                languageConfig.EntryString(LanguageIdentifiers.shortcutgroup_layout),
                calendar,
                languageConfig.EntryString(LanguageIdentifiers.calendar_weekends));

            // Calendar-side list, registered in this order; the strip below repeats exactly the
            // same sequence so the two stay aligned.
            calendar.RegisterToolStripItem(single_horz.ToToolStripButton());
            calendar.RegisterToolStripItem(single_vert.ToToolStripButton());
            // A fresh separator is created at each position, in both lists, so no separator
            // instance is shared between owners.
            calendar.RegisterToolStripSeparator(new ToolStripSeparator());
            calendar.RegisterToolStripItem(displayday.ToToolStripButton());
            calendar.RegisterToolStripItem(displaydays.ToToolStripButton());
            calendar.RegisterToolStripItem(displayweek.ToToolStripButton());
            calendar.RegisterToolStripItem(display2weeks.ToToolStripButton());
            calendar.RegisterToolStripItem(displaymonth.ToToolStripButton());
            calendar.RegisterToolStripItem(displayvacation.ToToolStripButton());
            calendar.RegisterToolStripSeparator(new ToolStripSeparator());
            calendar.RegisterToolStripItem(displayWeekends.ToToolStripButton());


            cts.Text = languageConfig.EntryString(LanguageIdentifiers.calendar_menuitem);
            displayWeekends.Text = languageConfig.EntryString(LanguageIdentifiers.calendar_weekends);
            //
            // commons
            //
            cts.Items.Add(single_horz.ToToolStripButton());
            cts.Items.Add(single_vert.ToToolStripButton());
            cts.Items.Add(new ToolStripSeparator());
            cts.Items.Add(displayday.ToToolStripButton());
            cts.Items.Add(displaydays.ToToolStripButton());
            cts.Items.Add(displayweek.ToToolStripButton());
            cts.Items.Add(display2weeks.ToToolStripButton());
            cts.Items.Add(displaymonth.ToToolStripButton());
            cts.Items.Add(displayvacation.ToToolStripButton());
            cts.Items.Add(new ToolStripSeparator());
            cts.Items.Add(displayWeekends.ToToolStripButton());
            //
            // stuff
            //
            ToolStripItemProvider calendar_items = zydeskForm.RegisterToolStrip(cts, cts, "calendar_items");
            //
            // layout handler stuff
            //
            layoutHandler.Register(new ToolStripItemLayoutHandler(calendar_items, LayoutFamily.Calendar, "toolstripcalendar"));
            // One handler for the strip plus one per item, ten in all, each under
            // LayoutFamily.Calendar with its own distinct name.
            layoutHandler.Register(new ToolStripItemLayoutHandler(single_horz, LayoutFamily.Calendar, "toolstripitemcalendarsinglehorz"));
            layoutHandler.Register(new ToolStripItemLayoutHandler(single_vert, LayoutFamily.Calendar, "toolstripitemcalendarsinglevert"));
            layoutHandler.Register(new ToolStripItemLayoutHandler(displayday, LayoutFamily.Calendar, "toolstripitemcalendar_displayday"));
            layoutHandler.Register(new ToolStripItemLayoutHandler(displaydays, LayoutFamily.Calendar, "toolstripitemcalendar_displaydays"));
            layoutHandler.Register(new ToolStripItemLayoutHandler(displayweek, LayoutFamily.Calendar, "toolstripitemcalendar_displayweek"));
            layoutHandler.Register(new ToolStripItemLayoutHandler(display2weeks, LayoutFamily.Calendar, "toolstripitemcalendar_display2weeks"));
            layoutHandler.Register(new ToolStripItemLayoutHandler(displaymonth, LayoutFamily.Calendar, "toolstripitemcalendar_displaymonth"));
            layoutHandler.Register(new ToolStripItemLayoutHandler(displayvacation, LayoutFamily.Calendar, "toolstripitemcalendar_displayvacation"));
            layoutHandler.Register(new ToolStripItemLayoutHandler(displayWeekends, LayoutFamily.Calendar, "toolstripitemcalendar_displayweekends"));
        }
    }
}
