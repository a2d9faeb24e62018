/*
 * Checks the calendar module against the SQL Server fixture, whose one instance xUnit shares with
 * every test in the class. Some tests insert rows straight into entry and entry_span with UTC
 * times and read them back through CalendarItemProvider, which is expected to hand out local
 * times. Other tests build CalendarItem and AvailableFromItem objects by hand to check two things:
 * how overlapping items are placed in columns, and how busy periods are joined. The database tests
 * work on different days (Day, a week later, or the current time) so that their rows do not meet.
 */
using System;
using System.Linq;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.Calendar;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// Calendar items, absences and free time of 030 Mod.Calendar against the SQL Server stand-in
    /// (user 1 is the seeded operator).
    /// </summary>
    public class CalendarTests : IClassFixture<SqlServerFixture>
    {
        private readonly SqlServerFixture fixture;
        /// <summary>
        /// Fixed base day. Entries are stored at hours past its midnight, and Local reads those
        /// same hours as UTC and turns them into local time, for comparison with what the provider
        /// returns.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2030, 1, 7);

        public CalendarTests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Message texts the provider asks for; no test compares them, so short fixed strings are
        /// enough.
        /// </summary>
        private class Lang : CalendarItemProvider.ILang
        {
            public string NoAbsenceInserted => "not inserted";
            public string NoSQLConnection => "no connection";
            public string NoAbsenceDeleted => "not deleted";
        }

        /// <summary>
        /// A parser is passed in so that a test can change its options, such as HideSubject, while
        /// using the same fixture handler.
        /// </summary>
        private CalendarItemProvider Provider(CalendarItemParser parser)
        {
            return new CalendarItemProvider(fixture.Handler(), new Lang(), parser);
        }

        /// <summary>
        /// Inserts the entry and its span in one request, because SCOPE_IDENTITY() links the span
        /// to the entry just inserted. Times are written as given and are meant as UTC. nwreason is
        /// pasted in as raw SQL, so callers pass "NULL" for an ordinary item, or a number as the
        /// free-time test does for an absence.
        /// </summary>
        private void Entry(int user, string subject, DateTime utcBegin, DateTime utcEnd, string nwreason)
        {
            fixture.Handler().Request(new Statement(string.Format(
                "INSERT INTO entry (usr_id, subject, location, source, nwreason, bookfreetime, categories) VALUES ({0}, N'{1}', N'Room 1', '', {2}, 1, N'Blue, Red') " +
                "INSERT INTO entry_span (entry_id, startdatetime, enddatetime) VALUES (SCOPE_IDENTITY(), '{3:yyyy-MM-dd HH:mm:ss}', '{4:yyyy-MM-dd HH:mm:ss}')",
                user, subject, nwreason, utcBegin, utcEnd)));
        }

        /// <summary>
        /// Local(Day, 9) is nine o'clock UTC on Day, shown in local time, which matches a span
        /// stored as 09:00:00.
        /// </summary>
        private static DateTime Local(DateTime day, int hour)
        {
            return DateTime.SpecifyKind(day.AddHours(hour), DateTimeKind.Utc).ToLocalTime();
        }

        [Fact]
        public void TheItemsOfAUserAreReadForTheRequestedDays()
        {
            // Only this row matches both user 1 and Day: the next row is a day later and the one
            // after belongs to user 2, so Single() fails if either of them is returned.
            Entry(1, "Meeting", Day.AddHours(9), Day.AddHours(10), "NULL");
            Entry(1, "Tomorrow", Day.AddDays(1).AddHours(9), Day.AddDays(1).AddHours(10), "NULL");
            Entry(2, "Someone else", Day.AddHours(9), Day.AddHours(10), "NULL");

            // The request names local noon of Day, yet the 9–10 item is returned, so the whole day
            // around that instant is expected to be read.
            CalendarItem item = Provider(new CalendarItemParser()).TryMsRequest(new[] { Local(Day, 12) }, new[] { 1 }).Single();

            // Source is expected as "ZyDesk" although the row's source column is empty, and the
            // stored "Blue, Red" must come back split and trimmed.
            Assert.Equal(new[] { "Meeting", "Room 1", "ZyDesk" }, new[] { item.Subject, item.Location, item.Source });
            Assert.Equal(new[] { Local(Day, 9), Local(Day, 10) }, new[] { item.PeriodBegin, item.PeriodEnd });
            Assert.Equal(new[] { "Blue", "Red" }, item.Categories);
            // Spans treats the period as half-open: its begin instant counts as inside it, its end
            // instant does not.
            Assert.True(item.IsBookFreetime && item.Spans(Local(Day, 9)) && !item.Spans(Local(Day, 10)));
            Assert.Equal("", Provider(new CalendarItemParser { HideSubject = true }).TryMsRequest(new[] { Local(Day, 12) }, new[] { 1 }).Single().Subject);
        }

        [Fact]
        public void AnAbsenceIsCreatedListedAndCancelledAndABadOneIsRefused()
        {
            var parser = new CalendarItemParser();
            CalendarItemProvider provider = Provider(parser);
            // The absence lies a week after Day, and the query window from day 6 to day 9 encloses
            // it.
            DateTime begin = Day.AddDays(7).AddHours(8), end = Day.AddDays(7).AddHours(12);
            Func<CalendarItem[]> absences = () => provider.GetAbsence(1, parser.AbsenceGet(1, Day.AddDays(6), Day.AddDays(9)));

            provider.AddAbsenceCommand(parser.AbsenceCreate(1, "Doctor", begin, end, 3));
            CalendarItem absence = absences().Single();
            Assert.Equal(new object[] { "Doctor", begin, end }, new object[] { absence.Subject, absence.PeriodBegin, absence.PeriodEnd });

            // Creating an absence whose begin is after its end must leave the list unchanged; any
            // message box shown meanwhile is dismissed inside this using block.
            using (ZydeskUserTests.DismissMessageBoxes())
                provider.AddAbsenceCommand(parser.AbsenceCreate(1, "Backwards", end, begin, 3));
            Assert.Single(absences());

            // The cancel statement from the parser runs straight on the fixture handler, not
            // through the provider.
            fixture.Handler().Request(parser.AbsenceCancel(absence.Id));
            Assert.Empty(absences());
        }

        [Fact]
        public void FreeTimeStartsAfterTheNextAbsenceAndJoinsPeriodsWithinTheGrace()
        {
            // The absence is placed relative to the real clock, because the free time is worked
            // out from the present. It starts in one hour and lasts one hour.
            DateTime now = DateTime.UtcNow;
            Entry(1, "Away", now.AddHours(1), now.AddHours(2), "4");

            AvailableFromItem busy = Provider(new CalendarItemParser()).RequestAvailableItems(new[] { 1 }, 30).Single();
            Assert.Equal(1, busy.UsrID);
            // AvailableEnd is where free time stops (the start of the absence) and AvailableStart
            // is where it resumes, so their difference is the one-hour absence. The one-minute
            // margin absorbs the time that passes between the insert and the query.
            Assert.InRange((busy.AvailableStart - busy.AvailableEnd).TotalMinutes, 59, 61);

            // Merge joins two busy periods when the gap between them is at most the grace in
            // minutes. From 10:00 to 10:15 is 15 minutes, so 9–10 and 10:15–11 join into 9–11.
            // From 10:00 to 10:16 is 16 minutes, so those two periods are not joined.
            var first = new AvailableFromItem(1, Day.AddHours(9), Day.AddHours(10));
            AvailableFromItem joined = null;
            Assert.True(first.Merge(new AvailableFromItem(1, Day.AddHours(10).AddMinutes(15), Day.AddHours(11)), ref joined, 15));
            Assert.Equal(new[] { Day.AddHours(9), Day.AddHours(11) }, new[] { joined.AvailableEnd, joined.AvailableStart });
            Assert.False(first.Merge(new AvailableFromItem(1, Day.AddHours(10).AddMinutes(16), Day.AddHours(11)), ref joined, 15));
        }

        /// <summary>
        /// Item hours count from Day's midnight, so an hour above 23 falls on a later day, as the
        /// cluster test uses.
        /// </summary>
        private static CalendarItem Item(int span, int from, int to)
        {
            return new CalendarItem(span, Day.AddHours(from), Day.AddHours(to), span, 42, "", "", 0, true, "", false, false, 0, "", new string[0], new UnID(""), new XeIdLong(""));
        }

        [Fact]
        public void OverlappingItemsShareTheDayInColumnsAndDuplicatesAreDropped()
        {
            CalendarUser user = CalendarUser.FromUserID(42);
            // The fourth item repeats the first, and the expected list below has three entries, so
            // Set must drop the repeat.
            user.Set(new[] { Item(1, 9, 11), Item(2, 10, 12), Item(3, 13, 14), Item(1, 9, 11) });

            user.SetRelations(8, 18, date => TimeSpan.Zero, 8);

            // Items 1 (9–11) and 2 (10–12) overlap and share a cluster of two columns; item 3
            // (13–14) overlaps nothing and keeps a cluster of one.
            Assert.Equal(new[] { "1:1/2", "2:2/2", "3:1/1" }, user.CalendarItems.Select(i => i.SpanId + ":" + i.GroupNumber + "/" + i.GroupSize));
        }

        [Fact]
        public void CalendarForwardingIsOffUntilEnabledForTheUser()
        {
            CalendarItemProvider provider = Provider(new CalendarItemParser());
            // With no usr_absence_forward row the user gets 0; after an enabled row is inserted
            // the user gets 1.
            Assert.Equal(0, provider.CanUseForwarding(1));
            fixture.Handler().Request(new Statement("INSERT INTO usr_absence_forward (usr_id, enabled) VALUES (1, 1)"));
            Assert.Equal(1, provider.CanUseForwarding(1));
        }

        [Fact]
        public void AnItemFromTheDayBeforeKeepsItsClusterOpenUntilItEnds()
        {
            CalendarUser user = CalendarUser.FromUserID(43);
            user.Set(new[] { Item(1, 9, 38), Item(2, 33, 34), Item(3, 35, 37), Item(4, 36, 37) });

            user.SetRelations(8, 18, date => TimeSpan.Zero, 8);

            // Item 1 runs from 9:00 on Day to hour 38, which is 14:00 the next day, so items 2
            // (9–10), 3 (11–13) and 4 (12–13) all join its cluster. Items 3 and 4 overlap, so the
            // cluster needs three columns. Items 2 and 3 do not overlap, so both take column 2.
            Assert.Equal(new[] { "1:1/3", "2:2/3", "3:2/3", "4:3/3" }, user.CalendarItems.Select(i => i.SpanId + ":" + i.GroupNumber + "/" + i.GroupSize));
        }
    }
}
