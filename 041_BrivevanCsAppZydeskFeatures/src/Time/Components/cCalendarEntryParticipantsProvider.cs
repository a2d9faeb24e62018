/*
 * Creates the calendar entry participants provider from the SQL handler and the participants
 * parser. The constructor declares both dependencies, and Init fetches them with GetArgument and
 * passes them to the provider.
 */
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    class cCalendarEntryParticipantsProvider : FeatureComponent<CalendarEntryParticipantsProvider>
    {
        public cCalendarEntryParticipantsProvider() : base()
        {
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireFeatureComponent<CalendarEntryParticipantsParser, cCalendarEntryParticipantsParser>();
        }

        protected override void Init(out CalendarEntryParticipantsProvider data)
        {
            var sqlHandler = GetArgument<MsSqlHandler>();
            // Despite its name, this local holds the parser object itself, not the component class
            // that builds it.
            var cCalendarEntryParticipantsParser = GetArgument<CalendarEntryParticipantsParser>();

            data = new CalendarEntryParticipantsProvider(sqlHandler, cCalendarEntryParticipantsParser);
        }
    }
}
