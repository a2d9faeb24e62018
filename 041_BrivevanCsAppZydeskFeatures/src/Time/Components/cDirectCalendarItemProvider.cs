/*
 * Creates the DirectCalendarItemProvider from the SQL handler and the calendar item parser. The
 * constructor declares both dependencies and the Time license, and Init passes them straight to
 * the provider.
 */
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    public class cDirectCalendarItemProvider : FeatureComponent<DirectCalendarItemProvider>
    {
        public cDirectCalendarItemProvider() : base(new FeatureLicense[] { FeatureLicense.Time })
        {
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireFeatureComponent<CalendarItemParser, cCalendarItemParser>();
        }

        protected override void Init(out DirectCalendarItemProvider data)
        {
            data = new DirectCalendarItemProvider(GetArgument<MsSqlHandler>(), GetArgument<CalendarItemParser>());
        }
    }
}
