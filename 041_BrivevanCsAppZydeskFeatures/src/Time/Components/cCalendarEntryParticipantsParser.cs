/*
 * Creates the calendar entry participants parser from the user base provider, which the
 * constructor declares as a backend dependency and Init fetches before building the parser.
 */
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.Time.Components
{
    class cCalendarEntryParticipantsParser : FeatureComponent<Mod.Calendar.CalendarEntryParticipantsParser>
    {
        public cCalendarEntryParticipantsParser() : base()
        {
            RequireBackendComponent<Mod.User.UserBaseProvider, cUserBaseProvider>();
        }

        protected override void Init(out Mod.Calendar.CalendarEntryParticipantsParser data)
        {
            var userBaseProvider = GetArgument<Mod.User.UserBaseProvider>();

            data = new Mod.Calendar.CalendarEntryParticipantsParser(userBaseProvider);
        }
    }
}
