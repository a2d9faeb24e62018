/*
 * Returns an empty list without querying when the database connection is not open. Otherwise the
 * parser supplies both the SQL for the span id and the mapping from row to participant, and the
 * results are copied into a new list.
 */
using System.Collections.Generic;

using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Calendar;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    /// <summary>
    /// Reads the participants of one appointment (by its span id) from the database.
    /// </summary>
    public class CalendarEntryParticipantsProvider
    {
        private readonly MsSqlHandler sqlHandler;
        private readonly CalendarEntryParticipantsParser parser;

        public CalendarEntryParticipantsProvider(MsSqlHandler sqlHandler, CalendarEntryParticipantsParser parser)
        {
            this.sqlHandler = sqlHandler;
            this.parser = parser;
        }

        public List<CalendarEntryParticipant> GetEntryParticipants(int spanId)
        {
            // An empty result here means either no connection or no participants.
            if (!sqlHandler.IsOpen)
                return new List<CalendarEntryParticipant>();
            return new List<CalendarEntryParticipant>(sqlHandler.Request(parser.SelectEntryParticipants(spanId), parser.ParseEntryParticipant));
        }
    }
}
