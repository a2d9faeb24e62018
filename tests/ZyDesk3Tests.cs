/*
 * Runs program features end to end through their own classes: calendar selection and settings
 * controls, calendar columns fed by the replicator, the free-time finder and replication windows,
 * mail and SMS posted to a local HTTP listener, presence painting and subscriptions,
 * do-not-disturb and call-action events. WithLanguage gives each test language texts over a
 * throwaway SQLite store, and Entry writes calendar rows through the shared SqlServerFixture.
 * Tests that talk to GateKeeper use the base class's helpers to log in, write server messages and
 * read the requests sent. Work that runs on other threads is awaited with waits that time out
 * after 10 seconds.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Calendar.ToolStripItems;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MailSend;
using Brivevan.Cs.App.Zydesk.Features.Operator.ToolStripItems2;
using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.App.Zydesk.Features.Replicator;
using Brivevan.Cs.App.Zydesk.Features.Time;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.CallAction;
using Brivevan.Cs.Mod.CallAction.action;
using Brivevan.Cs.Mod.CallAction.configuration;
using Brivevan.Cs.Mod.CallAction.configuration.controls;
using Brivevan.Cs.Mod.CallAction.device.events;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;
using Newtonsoft.Json.Linq;
using Xunit;
using CallAction = Brivevan.Cs.App.Zydesk.Features.CallAction.CallAction;
using CallCenter = Brivevan.Cs.App.Zydesk.Features.Operator.CallCenter;
using CallControlViaGateKeeper = Brivevan.Cs.Mod.Operator.PBX.Unified.CallControlViaGateKeeper;
using ZyCalendar = Brivevan.Cs.App.Zydesk.Features.Calendar.Calendar;
using Replicator = Brivevan.Cs.App.Zydesk.Features.Time.Replicator;
using User = Brivevan.Cs.Mod.User.User;
using Mobile = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Mobile;
using Call = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Call;

namespace Zydesk.Tests
{
    /// <summary>
    /// More jobs of ZyDesk.exe's feature folders (041), each through the program's own classes as
    /// its component joins them: the calendar window, the calendar column's data, the replication
    /// window, mail and SMS sending, presence columns, the operator's call actions and call actions.
    /// </summary>
    public class ZyDesk3Tests : GateKeeperLoopback, IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Shared across the class through `IClassFixture` and injected by xUnit.
        /// </summary>
        private readonly SqlServerFixture fixture;
        /// <summary>
        /// A fixed calendar day, 7 January 2030, so that results do not depend on the date the
        /// tests run.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2030, 1, 7);

        public ZyDesk3Tests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // The language config as cLanguageConfig builds it, over a local store removed afterwards.
        internal static void WithLanguage(SqlServerFixture fixture, Action<LanguageConfig> test)
        {
            // Init runs before the file name is used because the store's files live under
            // `SQLiteConnectionStrings.Folder`.
            SQLiteConnectionStrings.Init();
            // A GUID in the name gives each call its own store file.
            string name = "test-" + Guid.NewGuid().ToString("N") + ".sqlite";
            try
            {
                test(new LanguageConfig(new LanguageProvider(fixture.Handler(), new MiscData(name))));
            }
            finally
            {
                // Pooled connections can keep the file open; clearing the pools first lets the
                // delete succeed.
                SQLiteConnection.ClearAllPools();
                File.Delete(SQLiteConnectionStrings.Folder + name);
            }
        }

        /// <summary>
        /// Writes an entry and its span in one batch; `SCOPE_IDENTITY()` gives the span the
        /// entry_id of the insert just made; bookfreetime is set to 1; times are written as given,
        /// formatted yyyy-MM-dd HH:mm:ss.
        /// </summary>
        private void Entry(int user, string subject, DateTime utcBegin, DateTime utcEnd)
        {
            fixture.Handler().Request(new Statement(string.Format(
                "INSERT INTO entry (usr_id, subject, source, bookfreetime) VALUES ({0}, N'{1}', '', 1) " +
                "INSERT INTO entry_span (entry_id, startdatetime, enddatetime) VALUES (SCOPE_IDENTITY(), '{2:yyyy-MM-dd HH:mm:ss}', '{3:yyyy-MM-dd HH:mm:ss}')",
                user, subject, utcBegin, utcEnd)));
        }

        /// <summary>
        /// Texts for CalendarItemProvider's messages; the tests do not check them.
        /// </summary>
        private class CalendarLang : CalendarItemProvider.ILang
        {
            public string NoAbsenceInserted => "";
            public string NoSQLConnection => "";
            public string NoAbsenceDeleted => "";
        }

        [Fact]
        public void TheWeekButtonMakesTheCalendarSelectTheWholeWeekOfADay()
        {
            WithLanguage(fixture, lang =>
            {
                // The designer's selected dates come from the form's resources.
                ZyCalendar built = null;
                // Building the form must report no errors mentioning DatePicker.
                Assert.Empty(ZyDeskTests.ErrorsWhile("DatePicker", () => built = new ZyCalendar(lang)));
                using (var calendar = built)
                {
                    var day = new DisplayDay("calendar_day", "calendar", calendar, "Day");
                    var week = new DisplayWeek("calendar_week", "calendar", calendar, "Week");
                    List<DateTime> selected = null;
                    calendar.SelectionChanged += (s, e) => selected = e.Selection.ToList();

                    // In day mode, picking 9 January selects that one date only.
                    day.Checked = true;
                    calendar.DatePicker.SelectDate(Day.AddDays(2));
                    Assert.Equal(new[] { Day.AddDays(2) }, selected);

                    // Checking the week button unchecks the day button and widens the selection to
                    // the week around 9 January.
                    week.Checked = true;
                    Assert.False(day.Checked);
                    Assert.Equal(DatePickerSelectionState.Week, calendar.SelectionState);
                    Assert.Equal(7, selected.Count);
                    Assert.Contains(Day.AddDays(2), selected);
                    // The seven dates must be consecutive days starting at the first one.
                    Assert.Equal(Enumerable.Range(0, 7).Select(i => selected[0].AddDays(i)), selected);
                    Assert.Equal(selected, calendar.Selection);
                }
            });
        }

        [Fact]
        public void TheCalendarSettingsLabelTheDaysSpinnerWithTheDaysCaption()
        {
            WithLanguage(fixture, lang =>
            {
                // The control named "days" must carry the caption text from the language store.
                using (var control = new Brivevan.Cs.App.Zydesk.Features.Calendar.Config.CalendarConfigControl(lang))
                    Assert.Equal("Settings calendar days selection", control.Controls["days"].Text);
            });
        }

        [Fact]
        public void TheCalendarColumnAsksForItsPeriodsAndShowsAColleagueInAMeetingAsAway()
        {
            // The directory as the program loads it: the seeded operator is user 1.
            var users = new UserProvider(fixture.Handler(), null);
            users.SetProfileId(1);
            users.SetUsrDnAndIsAdmin("CN=Operator,OU=Users,O=ZyDesk", false);
            users.UserBaseProvider = new UserBaseProvider(users.GetUserFromDn("CN=Operator,OU=Users,O=ZyDesk"), users);
            User user = users.GetUserFromDn("CN=Operator,OU=Users,O=ZyDesk");
            int userId = user.Id;
            // A meeting now that stays within today.
            DateTime from = new[] { DateTime.Now.AddMinutes(-5), DateTime.Today }.Max().ToUniversalTime();
            // Example: at 00:02 local time `from` becomes today's midnight rather than 23:57
            // yesterday, and near midnight `to` stops at 23:59:59; both are then converted to UTC
            // like the stored spans.
            DateTime to = new[] { DateTime.Now.AddMinutes(5), DateTime.Today.AddDays(1).AddSeconds(-1) }.Min().ToUniversalTime();
            Entry(userId, "Board meeting", from, to);
            Entry(userId, "Not booked", from, to);
            // The second entry is marked as not booking free time, so it must not appear in the
            // presence message.
            fixture.Handler().Request(new Statement("UPDATE entry SET bookfreetime = 0 WHERE subject = N'Not booked'"));

            MsSqlHandler sql = fixture.Handler();
            var parser = new CalendarItemParser();
            var items = new CalendarItemProvider(sql, new CalendarLang(), parser);
            var painter = new CalendarItemPainter(new CalendarItemColorProvider(new ConfReader(sql), "en"));
            var column = new CalendarItemDataProvider(items, painter, "Calendar");

            // As cReplicator: requested periods go to the replicator, whose results fill the users.
            var replicated = new ManualResetEventSlim();
            var taskManager = new TaskManager();
            // The callback gives each requested user the found items that belong to them, then
            // releases the wait.
            var replicator = new Replicator(taskManager, sql, null, null, null, (ids, found) =>
            {
                foreach (int id in ids)
                    CalendarUser.FromUserID(id).Set(found.Where(i => i.UserId == id).ToArray());
                replicated.Set();
            }, parser);
            List<DateTime> requested = null;
            // Every period the column asks for is recorded and passed to the replicator with the
            // requested users.
            items.PeriodsRequested += (s, e) => { requested = e.Periods.ToList(); replicator.InsertRequest(e.UserIDs, e.Periods); };

            column.Periods = new[] { Day };
            Assert.NotNull(column.Request(user));
            // The column asked for Day, and today was appended to it.
            Assert.Equal(new[] { Day, DateTime.Today }, requested);
            Assert.True(replicated.Wait(10000));

            // The booked meeting happening now makes the colleague away, with its subject in the
            // message.
            PresenceInfo status = column.GetStatus(user);
            Assert.Equal(PresenceInfo.PresenceStatus.away, status.Status);
            Assert.Contains("Board meeting", status.Message);
            Assert.DoesNotContain("Not booked", status.Message);
            // Today was only fetched for presence: the column, showing another day, shows none of it.
            Assert.Equal(2, CalendarUser.FromUserID(userId).CalendarItemsCount);
            Assert.Equal(0, column.RequestPeriodsShown(user).CalendarItemsCount);
            taskManager.Stop();
        }

        [Fact]
        public void TheFreeTimeFinderOffersTheGridsDirectoryUsersAndLeavesOutTheSeededMeeting()
        {
            // The seeded agent's meeting, 10:00-12:00 on the next working day.
            DateTime day = fixture.Handler().Request(new Statement("SELECT s.startdatetime FROM entry_span s INNER JOIN entry e ON e.entry_id = s.entry_id WHERE e.usr_id = 3"),
                r => r.GetDateTime(0)).Single().ToLocalTime().Date;
            // The directory is loaded as the program does: profile, operator DN, base provider,
            // then the profile's entries.
            var users = new UserProvider(fixture.Handler(), null);
            users.SetProfileId(1);
            users.SetUsrDnAndIsAdmin("CN=Operator,OU=Users,O=ZyDesk", false);
            users.UserBaseProvider = new UserBaseProvider(users.GetUserFromDn("CN=Operator,OU=Users,O=ZyDesk"), users);
            users.UserBaseProvider.Set(users.GetUserBaseEntriesFromProfile().ToList());
            WithLanguage(fixture, lang =>
            {
                // As cLocateAvailableTimeForm builds it; the grid shows both persons and none is selected.
                Assembly program = typeof(ZUserColumn).Assembly;
                // The grid and the form are created by reflection from their full type names in
                // the program's assembly.
                var gant = (IGant<User>)Activator.CreateInstance(program.GetType("Brivevan.Cs.App.Zydesk.Features.Gant.Gant"), lang);
                gant.Grid.GridSource.Collection = new[] { users.GetUserFromDn("CN=Operator,OU=Users,O=ZyDesk"), users.GetUserFromDn("CN=Agent,OU=Users,O=ZyDesk") };
                var column = new ZUserColumn(gant.Grid, null, new ZUserColumnPainter(gant.Grid.ToolTipHandler, null), lang);
                var finder = (Form)Activator.CreateInstance(program.GetType("Brivevan.Cs.App.Zydesk.Features.Time.LocateFreeTimeForm"), gant, column,
                    new CalendarItemProvider(fixture.Handler(), new CalendarLang(), new CalendarItemParser()), new MailClient("", "", MailsClients.None), MailsClients.None, lang, null, ZyDeskTests.Skins.Value);
                // Reads one of the form's private instance fields by name, to reach its controls.
                T Control<T>(string name) => (T)finder.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(finder);
                finder.Show();
                CheckedListBox listed = Control<CheckedListBox>("userListBox");
                // Both users are listed and checked, Agent before Operator.
                Assert.Equal(new[] { "Agent", "Operator" }, listed.CheckedItems.Cast<User>().Select(u => u.DisplayName));

                // From and to are the same day, the day of the seeded meeting.
                Control<TextBox>("fromTextBox").Text = Control<TextBox>("toTextBox").Text = DateStringFormatter.ToDateInputString(day);
                Control<Button>("searchButton").PerformClick();
                // Each result keeps its last 13 characters, such as "08:00 - 09:45"; the first
                // free period ends at 09:45, fifteen minutes before the 10:00 meeting, and the
                // second starts when the meeting ends at 12:00.
                Assert.Equal(new[] { "08:00 - 09:45", "12:00 - 18:00" }, Control<ListBox>("resultListBox").Items.Cast<object>().Select(i => i.ToString().Substring(i.ToString().Length - 13)));

                // With nobody checked the search lists nothing.
                listed.SetItemChecked(0, false);
                listed.SetItemChecked(1, false);
                Control<Button>("searchButton").PerformClick();
                Assert.Empty(Control<ListBox>("resultListBox").Items);
                finder.Dispose();
            });
        }

        [Fact]
        public void TheReplicationWindowListsAWaitingRequestThatRunsOnceTheTaskManagerStarts()
        {
            const int userId = 32;
            Entry(userId, "Replicated", Day.AddHours(9), Day.AddHours(10));
            WithLanguage(fixture, lang =>
            {
                // The manager starts disabled, so an inserted request waits in the window's list.
                var taskManager = new TaskManager { Enabled = false };
                using (var window = new ReplicatorForm(taskManager, lang))
                {
                    window.Show();
                    CalendarItem[] found = null;
                    var ran = new ManualResetEventSlim();
                    // The callback keeps the found items for the assertion below.
                    var replicator = new Replicator(taskManager, fixture.Handler(), null, null, null, (ids, items) => found = items, new CalendarItemParser());
                    ReplicatorTask ranTask = null;
                    replicator.TaskRan += (s, e) => { ranTask = e.Task; ran.Set(); };

                    ReplicatorTask task = replicator.InsertRequest(new[] { userId }, new[] { Day.AddHours(12) });
                    // Processes pending window messages, so the list shows the new request.
                    Application.DoEvents();
                    var list = (ListBox)window.Controls.Find("waitingtasksListBox", true).Single();
                    // The first 9 characters of each item are dropped; the 12:00 request is listed
                    // by its day only, and it finds the 09:00 entry of that day.
                    Assert.Equal(new[] { "Time.ReplicatorTask {2030/01/07} (1 users)" }, list.Items.Cast<string>().Select(i => i.Substring(9)));

                    // cTaskManagerStart enables the manager when the main window has loaded.
                    taskManager.Enabled = true;
                    // Enabling the manager runs the waiting request, and TaskRan reports the same
                    // task object.
                    Assert.True(ran.Wait(10000));
                    Assert.Same(task, ranTask);
                    Assert.Equal(new[] { "Replicated" }, found.Select(i => i.Subject));
                    taskManager.Stop();
                }
            });
        }

        internal static int FreePort()
        {
            // Port 0 makes the system pick a free port, which is read back before the listener is
            // stopped.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void AMailAndAnSmsComposedForSendingReachTheMessagingServer()
        {
            string url = "http://127.0.0.1:" + FreePort() + "/";
            var http = new HttpListener();
            http.Prefixes.Add(url);
            http.Start();
            string file = Path.GetTempFileName();
            var received = new Dictionary<string, Dictionary<string, string>>();
            var served = new Thread(() =>
            {
                // The thread serves exactly three requests: two mails and one SMS.
                for (int i = 0; i < 3; i++)
                {
                    // Each body is read as form data: fields split on '&' and '=', '+' turned into
                    // a space, then unescaped.
                    HttpListenerContext ctx = http.GetContext();
                    // A second mail, the one with an attachment, is kept under "/email2".
                    received[ctx.Request.Url.AbsolutePath + (received.ContainsKey(ctx.Request.Url.AbsolutePath) ? "2" : "")] = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd().Split('&')
                        .Select(f => f.Split('=')).ToDictionary(f => f[0], f => Uri.UnescapeDataString(f[1].Replace('+', ' ')));
                    // Closing the response completes the request for the sender.
                    ctx.Response.Close();
                }
            });
            served.Start();
            try
            {
                WithLanguage(fixture, lang =>
                {
                    // As cMailClient and cInternalMailClient: the built-in client sends through the messaging server.
                    var client = new MailClient("operator@zydesk.local", "notes error", MailsClients.builtin);
                    // The built-in client is registered so that its mail goes to the listener's
                    // URL.
                    client.RegisterClient(MailsClients.builtin, () => new InternalMailClient(url, "CN=Operator,OU=Users,O=ZyDesk", "operator@zydesk.local", "Operator"));

                    new MailTask(client, lang, "Call back", "Sending", new[] { "Anna" }, new[] { "anna@zydesk.local" }, new[] { "Bo" }, new[] { "bo@zydesk.local" },
                        "Caller", "Call back", null).RunTask();
                    // The second mail carries the temporary file as an attachment.
                    new MailTask(client, lang, "Card", "Sending", new[] { "Anna" }, new[] { "anna@zydesk.local" }, new[] { "Bo" }, new[] { "bo@zydesk.local" },
                        "Contact card", "The card is attached", file).RunTask();
                    // The number "+47 900-11 222,(0)123" is sent as "+4790011222,0123": spaces,
                    // hyphens and parentheses are removed and the comma is kept.
                    new SmsTask(lang, "sms_to_+47 900-11 222", "SMS", null, "Call me", "+47 900-11 222,(0)123", url, null, SmsSendAs.Company, true, "ZyDesk").RunTask();
                });
                // Join ensures that all three requests were handled, and that the dictionary is
                // complete before it is read.
                Assert.True(served.Join(10000));
            }
            finally
            {
                http.Stop();
                File.Delete(file);
            }

            // The first mail's sender, recipient, subject and body arrive unchanged.
            Dictionary<string, string> mail = received["/email"];
            Assert.Equal(new[] { "operator@zydesk.local", "anna@zydesk.local", "Caller", "Call back" }, new[] { mail["from"], mail["to"], mail["subject"], mail["body"] });
            Dictionary<string, string> sms = received["/sms"];
            Assert.Equal(new[] { "ZyDesk", "+4790011222,0123", "Call me" }, new[] { sms["from"], sms["to"], sms["body"] });
            // With an attachment the copy recipients are sent too.
            Assert.Equal("bo@zydesk.local", received["/email2"]["cc"]);
        }

        [Fact]
        public void ACustomStatusIsPaintedWithTheIconConfiguredForIt()
        {
            // A plain red 12x12 image is configured for the "Lunch" status.
            var lunch = new System.Drawing.Bitmap(12, 12);
            using (var g = System.Drawing.Graphics.FromImage(lunch))
                g.Clear(System.Drawing.Color.Red);
            var painter = new CustomPresenceColumnPainter(new Dictionary<string, System.Drawing.Image> { { "Lunch", lunch } });
            using (var grid = new Grid<User>(new GridSource<User>()))
            using (var cell = new System.Drawing.Bitmap(20, 20))
            using (var g = System.Drawing.Graphics.FromImage(cell))
            {
                painter.Paint(new Custom { Text = "Lunch" }, new GridPaintEventArgs<User>(grid, null, g, new System.Drawing.Rectangle(0, 0, 20, 20),
                    null, false, 0, false, System.Drawing.Color.White, 0, false, true, false, grid.Font));
                // The centre pixel of the 20x20 cell must be the configured red.
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), cell.GetPixel(10, 10).ToArgb());
            }
        }

        /// <summary>
        /// A collection whose Update raises CollectionUpdated, so the test decides when the
        /// provider sees the shown users.
        /// </summary>
        private class Shown : ICollectionProvider
        {
            public List<User> Users = new List<User>();
            public IEnumerable<User> GetCurrentCollection() => Users;
            public event EventHandler CollectionUpdated;
            public void Update() => CollectionUpdated?.Invoke(this, EventArgs.Empty);
        }

        [Fact]
        public void APresenceColumnSubscribesTheShownColleaguesAndGetsTheirStatusFromGateKeeper()
        {
            LogIn();
            var manager = new GateKeeperPresenceManager(gk);
            var shown = new Shown();
            var mobile = new GateKeeperPresenceProvider<Mobile>(manager, Status.StatusType.MobilePhone, shown, "agent@example.org");
            var colleague = new User(2, "col", "Colleague");

            // The shown users are subscribed (the own line only when shown).
            shown.Users.Add(colleague);
            shown.Update();
            // Showing the colleague sends a subscription whose set options list the colleague's
            // user name, "col".
            JObject subscription = ReadRequest(out string id);
            Assert.Equal(new[] { "col" }, subscription["set"][0]["options"].Select(o => (string)o["value"]));

            // The server pushes a mobile status of busy, with a number, for "col".
            Write("991", "stream-status {\"user\":{\"user_id\":\"col\",\"statuses\":[{\"type\":\"mobile\",\"status\":\"busy\",\"phone_number\":\"+4790011222\"}]}}", true);
            // The status arrives on another thread, so the test polls until Request returns it.
            Assert.True(SpinWait.SpinUntil(() => mobile.Request(colleague) != null, 10000));
            Mobile status = mobile.Request(colleague);
            Assert.Equal("+4790011222", status.PhoneNumber);
            Assert.Equal(Status.StatusValue.Busy, status.Status);
            // A user who was never shown and has no status returns null.
            Assert.Null(mobile.Request(new User(3, "other", "Other")));
        }

        private class SchedulerTexts : BackgroundScheduler.LanguageConfig
        {
            public string Done => "";
            public string Failed => "";
        }

        [Fact]
        public void TheOwnDoNotDisturbButtonTurnsTheOwnLinesFlagOverGateKeeperAndBack()
        {
            // The login reply is written, and the test waits until the connection reports the
            // change.
            Accept();
            var loggedIn = new ManualResetEventSlim();
            gk.ConnectionChanged += (s, e) => loggedIn.Set();
            Write("-10", "{\"authorization\":{\"token\":\"t1\",\"uid\":\"op\",\"version\":\"6.1\",\"license_expiration\":\"2099-01-31T00:00:00Z\",\"capabilities\":[{\"value\":\"rulemode\"}],\"config\":{}}}", false);
            Assert.True(loggedIn.Wait(10000));
            WithLanguage(fixture, lang =>
            {
                // As cOperatorGenerator and cCallCenter join them, over the GateKeeper presence manager.
                var users = new UserBaseProvider(new User(1, "op", "Operator"), new UserProvider(fixture.Handler(), null));
                users.Set(new List<UserBase> { OperatorTests.Directory(1, "op", "Operator", "100") });
                var ccusers = new CallCenterUserProvider("op");
                var own = new CallCenterUser("op-pbx", "100", "", false) { Base = users.GetUserBaseFromDn("op") };
                ccusers.AllUsersCollection = new[] { own };
                var security = new Brivevan.Cs.App.Zydesk.Features.Operator.SecurityProvider(gk, users);
                var generator = new OperatorGenerator(ccusers, users, null, security, new GateKeeperPresenceManager(gk), new CallControlViaGateKeeper(gk), "masked");
                using (var form = new Form())
                {
                    var callCenter = new CallCenter(ccusers, generator, security, new Brivevan.Cs.App.Zydesk.Features.Operator.CallCenterLang(lang),
                        new BackgroundScheduler(new SchedulerTexts()), form, null);
                    // The own line is listened to, so its status changes raise
                    // `OwnTerminalChanged`.
                    callCenter.ListeningCollectionSet(new[] { own });
                    var dnd = new DoNotDisturbOwn("operator_dnd", "operator", callCenter, null, null, "Do not disturb", form, null);

                    // Pushes the own line's flag, waits for the change, clicks the button and
                    // returns the user id, requested value and new button text.
                    Func<bool, string> pushOwnLine = on =>
                    {
                        var changed = new ManualResetEventSlim();
                        EventHandler seen = (s, e) => changed.Set();
                        callCenter.OwnTerminalChanged += seen;
                        Write("990", "stream-status {\"user\":{\"user_id\":\"op\",\"statuses\":[{\"type\":\"office\",\"status\":\"available\",\"do_not_disturb\":" + (on ? "true" : "false") + "}]}}", true);
                        Assert.True(changed.Wait(10000));
                        // Removing the handler makes each round wait for its own change.
                        callCenter.OwnTerminalChanged -= seen;
                        dnd.Checked = true;
                        // Presence subscriptions go out too; the action is the request that sets a key.
                        JToken request;
                        // Requests without a set array, or that set another key, are skipped.
                        do
                            request = ReadRequest(out string id)["set"]?[0];
                        while (request == null || (string)request["key"] != "do_not_disturb");
                        // The button unchecks itself after acting.
                        Assert.False(dnd.Checked);
                        return (string)request["user_id"] + " " + request["value"] + " " + dnd.Text;
                    };

                    // With the flag off, the request sets True and the text offers to cancel; with
                    // it on, the request sets False and the text offers to set it.
                    Assert.Equal("op True Cancel do not disturb for me", pushOwnLine(false));
                    Assert.Equal("op False Set do not disturb for me", pushOwnLine(true));
                }
            });
        }

        [Fact]
        public void TheOwnLinesCallsRunTheActionsConfiguredForTheirEvents()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zycallaction-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var config = new CallActionConfiguration(new Dictionary<CallActionConfiguration.LanguageTokens, string>());
            // Incoming and ending calls each get a process action that creates a file named after
            // the event and the caller's number.
            foreach (var onEvent in new[] { JaldeRaTreeNodeType.IncomingCall, JaldeRaTreeNodeType.EndingCall })
            {
                var action = new ActionTreeNode(JaldeRaTreeNodeType.RunProcessAction);
                action.Control.SetData(new Dictionary<string, string> { { runProcessControlTags.command.ToString(), "touch " + dir + "/" + onEvent + "-#CallFromNumber#" } });
                config.EventNode(onEvent).Nodes.Add(action);
            }
            var controller = new ActionController();
            // The controller is built from the configuration's nodes before Start.
            controller.InitializeModules(config.ConfigurationNodeCollection, null, config);
            controller.Start();
            try
            {
                // As cCallAction: every change of the own operator user goes through CallAction to the controller.
                var callAction = new CallAction();
                var raised = new List<DeviceEventMessage.EventID>();
                // Each message is recorded and queued for the controller, which runs the actions.
                callAction.MessageReceived += (s, e) => { raised.Add(e.DeviceEventMessage.ID); controller.EventQueue.Enqueue(e.DeviceEventMessage); };
                // Builds an own-line snapshot: no calls for Idle, otherwise one incoming call c1
                // from 4711 in the given state.
                Action<CallState> snapshot = state => callAction.DoCallAction(new OperatorUser(OperatorTests.Directory(1, "op", "Operator", "100"),
                    new OfficePhone { Calls = state == CallState.Idle ? new List<Call>() : new List<Call> { new Call { CallId = "c1", CallState = state, IsIncoming = true, RemoteExtension = "4711" } } }, "masked") { UserID = "op-pbx" });

                // Repeated states raise nothing: Ringing gives Incoming, Talking gives Activation
                // and the call's disappearance gives Ending.
                snapshot(CallState.Ringing);
                snapshot(CallState.Ringing);
                snapshot(CallState.Talking);
                snapshot(CallState.Talking);
                snapshot(CallState.Idle);

                Assert.Equal(new List<DeviceEventMessage.EventID> { DeviceEventMessage.EventID.Incoming, DeviceEventMessage.EventID.Activation, DeviceEventMessage.EventID.Ending }, raised);
                // The actions run on the controller's side, so the test polls for both files;
                // "#CallFromNumber#" became 4711.
                Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(dir, "IncomingCall-4711")) && File.Exists(Path.Combine(dir, "EndingCall-4711")), 10000));
            }
            finally
            {
                // The controller is stopped and the folder deleted even when an assertion fails.
                controller.Stop();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AnOutgoingCallHeldAgainAfterItsResumeRaisesEachHoldAndNoActivation()
        {
            var callAction = new CallAction();
            var raised = new List<DeviceEventMessage.EventID>();
            callAction.MessageReceived += (s, e) => raised.Add(e.DeviceEventMessage.ID);
            // For an outgoing call the first Talking raises Outgoing, the repeated Talking
            // nothing, each Held raises Holding and a return to Talking raises Resume.
            foreach (var state in new[] { CallState.Talking, CallState.Talking, CallState.Held, CallState.Talking, CallState.Held })
                callAction.DoCallAction(new OperatorUser(OperatorTests.Directory(1, "op", "Operator", "100"),
                    new OfficePhone { Calls = new List<Call> { new Call { CallId = "c1", CallState = state, IsIncoming = false, RemoteExtension = "4711" } } }, "masked") { UserID = "op-pbx" });

            Assert.Equal(new List<DeviceEventMessage.EventID> { DeviceEventMessage.EventID.Outgoing, DeviceEventMessage.EventID.Holding, DeviceEventMessage.EventID.Resume, DeviceEventMessage.EventID.Holding }, raised);
        }
    }
}
