/*
 * Loads one user's calendar items straight from an SQL Server database. The parser builds a select
 * statement for the given dates, and the handler runs it and turns each row into a CalendarItem
 * through the parser's ParseItem.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Features.Time
{
    public class DirectCalendarItemProvider
    {
        private MsSqlHandler sqlHandler;
        private CalendarItemParser parser;

        public DirectCalendarItemProvider(MsSqlHandler sqlHandler, CalendarItemParser parser)
        {
            this.sqlHandler = sqlHandler;
            this.parser = parser;
        }

        public CalendarItem[] GetCalendarItems(int uid, IEnumerable<DateTime> dateTimes)
        {
            int[] uids = new[] { uid };
            Statement statement = parser.SelectCalendarItems(dateTimes, uids, true);
            // An empty statement returns an empty array without querying the database.
            if (statement.IsEmpty)
                return new CalendarItem[] { };
            
            return sqlHandler.Request<CalendarItem>(statement, parser.ParseItem);
        }

        public delegate void SelectCalenderItemsCallback(CalendarItem[] items);
    }
}
