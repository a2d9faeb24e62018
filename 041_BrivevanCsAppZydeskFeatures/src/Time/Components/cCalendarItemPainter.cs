/*
 * Creates the shared CalendarItemPainter from the item color provider and registers it with the
 * skin provider. Every calendar selection change is copied into the painter's Periods, the same
 * way the column and data provider components do, so all three use one range.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Calendar;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.Mod.Calendar;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    using CalendarEventHandler = Brivevan.Cs.App.Zydesk.Features.Calendar.CalendarEventHandler;
    using CalendarEventArgs = Brivevan.Cs.App.Zydesk.Features.Calendar.CalendarEventArgs;
    internal class cCalendarItemPainter : FeatureComponent<CalendarItemPainter>
    {
        public cCalendarItemPainter() : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<Calendar.Calendar, Calendar.Components.cCalendar>();
            RequireFeatureComponent<CalendarItemColorProvider, cCalendarItemColorProvider>();
            RequireFeatureComponent<Features.Skins.SkinProvider, cSkinProvider>();
        }

        protected override void Init(out CalendarItemPainter data)
        {
            Calendar.Calendar cal = GetArgument<Calendar.Calendar>();
            CalendarItemColorProvider prov = GetArgument<CalendarItemColorProvider>();
            Features.Skins.SkinProvider provider = GetArgument<Brivevan.Cs.App.Zydesk.Features.Skins.SkinProvider>();

            data = new CalendarItemPainter(prov);
            cal.SelectionChanged += new CalendarEventHandler(cal_SelectionChanged);
            provider.Register(data);
        }

        /// <summary>
        /// Replaces the painter's periods with the new calendar selection.
        /// </summary>
        private void cal_SelectionChanged(object sender, CalendarEventArgs e)
        {
            this.TData.Periods = e.Selection;
        }
    }
}
