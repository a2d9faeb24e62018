/*
 * Creates the subject column of the Gantt grid for calendar items and wires it in. The column
 * draws through the calendar item data provider and the subject painter, is registered with the
 * Gant, and gets a layout handler under its TextId. It is repainted whenever the calendar
 * selection changes. All wiring happens once in Init; the selection handler is the only later
 * work.
 */
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.Calendar;
using Brivevan.Cs.App.Zydesk.Features.Calendar.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using CalendarEventHandler = Brivevan.Cs.App.Zydesk.Features.Calendar.CalendarEventHandler;
    internal class cCalendarItemSubjectColumn : FeatureComponent<CalendarItemSubjectColumn>
    {
        public cCalendarItemSubjectColumn() : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            RequireFeatureComponent<IGant<Mod.User.User>, cGant>();
            RequireFeatureComponent<CalendarItemDataProvider, cCalendarItemDataProvider>();
            RequireFeatureComponent<CalendarItemSubjectPainter, cCalendarItemSubjectPainter>();
            RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<Calendar.Calendar, cCalendar>();
        }

        protected override void Init(out CalendarItemSubjectColumn data)
        {
            var theGant    = GetArgument<IGant<Mod.User.User>>();
            var cidp       = GetArgument<CalendarItemDataProvider>();
            var cisp       = GetArgument<CalendarItemSubjectPainter>();
            // The calendar is needed only to subscribe to its SelectionChanged event below.
            var calendar   = GetArgument<Calendar.Calendar>() as Calendar.Calendar;
            var layout     = GetArgument<Mod.ZydeskUser.LayoutHandler>();
            var langConfig = GetArgument<LanguageConfig>();
            
            // The header text comes from the language config under time_subject_column.
            data           = new CalendarItemSubjectColumn(cidp, cisp);
            data.Text      = langConfig.EntryString( LanguageIdentifiers.time_subject_column);

            // The same TextId is the key the layout handler is registered under below, so changing
            // it changes the layout key too.
            data.TextId    = "gantcolumncalendaritemsubject";
            theGant.RegisterColumn(data);

            calendar.SelectionChanged += new CalendarEventHandler(calendar_SelectionChanged);

            layout.Register( new GridColumnLayoutHandler<Mod.User.User>(data, data.TextId, LayoutFamily.General));
        }

        /// <summary>
        /// Any selection change invalidates the whole column so its subjects are redrawn for the
        /// new selection; the event arguments are not read.
        /// </summary>
        void calendar_SelectionChanged(object sender, Calendar.CalendarEventArgs e)
        {
            TData.Invalidate();
        }
    }
}
