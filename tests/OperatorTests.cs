/*
 * Drives the operator console against a GateKeeper connection whose server side the test writes
 * and reads. The constructor logs in, builds a two-user directory and a call-center roster, and
 * wires OperatorGenerator and CallCenter to a GateKeeper call controller. Each test first pushes a
 * status for the operator's own line through PushOwnLine, then calls a CallCenter or
 * call-controller action and reads the next request to check its key and field. Subscriptions live
 * in the nested Presence class, which routes status events to callbacks by dn. The last test sends
 * a pick through the web-based call actions to a local HTTP listener instead of GateKeeper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.PBX.Unfied;
using CallControlViaGateKeeper = Brivevan.Cs.Mod.Operator.PBX.Unified.CallControlViaGateKeeper;
using Cisco = Brivevan.Cs.Mod.Operator.PBX.Cisco;
using Brivevan.Cs.Mod.User;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// The operator console as the program joins it: the GateKeeper client (the test plays the
    /// server), the office-phone status of the operator's own line turned into an OperatorUser by
    /// OperatorGenerator, and CallCenter sending the call actions through CallControlViaGateKeeper.
    /// </summary>
    public class OperatorTests : GateKeeperLoopback
    {
        // The own line has a ringing call c1 from 300, a talking call c2 and a held call c3.
        const string OwnLine = "stream-status {\"user\":{\"user_id\":\"op\",\"statuses\":[{\"type\":\"office\",\"status\":\"busy\",\"call_control\":true,\"calls\":["
            + "{\"call_id\":\"c1\",\"status\":\"alerting\",\"incoming\":true,\"can_answer_call\":true,\"remote_extension\":\"300\"},"
            + "{\"call_id\":\"c2\",\"status\":\"talking\",\"incoming\":true,\"remote_extension\":\"301\"},"
            + "{\"call_id\":\"c3\",\"status\":\"on_hold\",\"incoming\":false,\"remote_extension\":\"302\"}]}]}}";

        /// <summary>
        /// Hands GateKeeper's user status events to the subscribers of each dn, the part the
        /// program's presence manager plays.
        /// </summary>
        class Presence : IPresenceManager
        {
            /// <summary>
            /// Each dn maps to one multicast delegate. Once its last callback is removed the entry
            /// stays with a null value, which the event handler skips through cb?.Invoke.
            /// </summary>
            readonly Dictionary<string, StatusUpdated> subscribers = new Dictionary<string, StatusUpdated>();

            public Presence(Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper gk)
            {
                // Events for a dn with no entry are dropped, so only subscribed dns reach
                // OperatorGenerator.
                gk.Events.User.StatusUpdated += (s, e) => { if (subscribers.TryGetValue(e.Dn, out var cb)) cb?.Invoke(e); };
            }

            public UserStatus Subscribe(string dn, StatusUpdated callback)
            {
                // A second subscription for the same dn is chained onto the first with delegate +,
                // so both callbacks run for each event, in the order they subscribed.
                subscribers[dn] = subscribers.TryGetValue(dn, out var cb) ? cb + callback : callback;
                // The returned UserStatus only carries the dn; state comes later, through the
                // callbacks.
                return new UserStatus(dn);
            }

            public void Unsubscribe(string dn, StatusUpdated callback) => subscribers[dn] -= callback;
        }

        class AllowAll : ISecurityProvider
        {
            /// <summary>
            /// Every check grants access, and the callback forms answer synchronously on the
            /// calling thread, so no action in these tests waits on a permission reply.
            /// </summary>
            public bool IsAllowed(string userdn, SecurityIssue issue, SecurityGroup group) => true;
            public void IsAllowed(string userdn, Security.Aspect aspect, Action<bool> callback) => callback(true);
            public void HasAccess(AccessAspect aspect, Action<bool> callback) => callback(true);
            public bool HasAccessSync(AccessAspect aspect) => true;
            public bool IsConnected() => true;
            public SecurityGroup SolveFromNumber(string number) => SecurityGroup.Internal;
        }

        class Numbers : IPhonenumberFormatter
        {
            /// <summary>
            /// Numbers pass through unchanged and all count as internal, so the numbers asserted in
            /// the requests are exactly the ones the test passes in.
            /// </summary>
            public string PrefixNumber(string number) => number;
            public bool IsInternal(string number) => true;
        }

        class Owner : IWin32Window
        {
            public IntPtr Handle => IntPtr.Zero;
        }

        class Lang : ILangConfig
        {
            /// <summary>
            /// Every text is empty; the tests assert on requests, never on shown text.
            /// </summary>
            public string Attention => "";
            public string AttentionLabelSendTo => "";
            public string AttentionLabelMessage => "";
            public string AttentionLabelSound => "";
            public string AttentionButtonOk => "";
            public string AttentionButtonCancel => "";
            public string SendingAttention => "";
            public string SelectPhonecall => "";
            public string SelectPhonenumber => "";
            public string TypePhonenumber => "";
            public string TypeOrSelect => "";
            public string SubscriptionlistEmpty => "";
            public string PhoneToPick => "";
            public string SelectUser => "";
            public string OK => "";
            public string Cancel => "";
            public string Error => "";
            public string IsNotAValidPhoneNumber => "";
        }

        // A database server that is not there: directory lookups find nobody.
        class NoDatabase : IConfig
        {
            public DataSource DataSource => new DataSource("127.0.0.1,1");
            public UserID UserId => new UserID("zydesk");
            public Password Password => new Password("zydesk");
            public InitialCatalog InitialCatalog => new InitialCatalog("ZYDB");
        }

        class Scheduler : BackgroundScheduler.LanguageConfig
        {
            public string Done => "";
            public string Failed => "";
        }

        // A directory entry as the user directory reads it from its database.
        internal static UserBase Directory(int id, string dn, string name, string shortNumber)
        {
            // Builds a 30-column table in which columns 0 and 26 are int and the rest are string.
            // Every field is DBNull except 0, 1, 2 and 19, which get the id, dn, name and short
            // number. The reader is moved onto that single row before ParseBaseUser reads it.
            var table = new DataTable();
            for (int i = 0; i < 30; i++)
                table.Columns.Add("c" + i, i == 0 || i == 26 ? typeof(int) : typeof(string));
            var row = table.NewRow();
            for (int i = 0; i < 30; i++)
                row[i] = DBNull.Value;
            row[0] = id; row[1] = dn; row[2] = name; row[19] = shortNumber;
            table.Rows.Add(row);
            var reader = table.CreateDataReader();
            reader.Read();
            return new UserParser().ParseBaseUser(reader);
        }

        // No database here (its lookup takes seconds to fail, so the directory is made once): it
        // is filled the way a later user load fills it.
        static readonly Lazy<UserBaseProvider> Users = new Lazy<UserBaseProvider>(() =>
        {
            // The logged-in user is op. The MsSqlHandler points at the NoDatabase config, so
            // nothing in the directory comes from a server.
            var users = new UserBaseProvider(new Brivevan.Cs.Mod.User.User(1, "op", "Operator"), new UserProvider(new MsSqlHandler(new NoDatabase()), null));
            // op gets short number 100 and col gets 200, the same numbers the constructor gives
            // their CallCenterUsers.
            users.Set(new List<UserBase> { Directory(1, "op", "Operator", "100"), Directory(2, "col", "Colleague", "200") });
            return users;
        });

        readonly OperatorGenerator generator;
        readonly CallCenter callCenter;

        public OperatorTests()
        {
            // Accept comes before the first Write, so the login message has a connection to go
            // over.
            Accept();
            var loggedIn = new ManualResetEventSlim();
            // The handler is attached before the login is written, so a ConnectionChanged raised
            // at once is not missed; the wait gives up after ten seconds.
            gk.ConnectionChanged += (s, e) => loggedIn.Set();
            Write("-10", "{\"authorization\":{\"token\":\"t1\",\"uid\":\"op\",\"version\":\"6.1\",\"license_expiration\":\"2099-01-31T00:00:00Z\",\"capabilities\":[{\"value\":\"rulemode\"}],\"config\":{\"free_seating_enabled\":true}}}", false);
            Assert.True(loggedIn.Wait(10000));

            // The Lazy is static, so the directory is built by the first test instance and shared
            // by every later one.
            var users = Users.Value;
            var ccusers = new CallCenterUserProvider("op");
            // The pbx ids op-pbx and col-pbx differ from the directory dns op and col. Base links
            // each to its directory entry, and that link is how a pbx id becomes a dn in the
            // requests.
            var op = new CallCenterUser("op-pbx", "100", "", false) { Base = users.GetUserBaseFromDn("op") };
            var col = new CallCenterUser("col-pbx", "200", "", false) { Base = users.GetUserBaseFromDn("col") };
            ccusers.AllUsersCollection = new[] { op, col };

            // Presence over gk feeds status events for subscribed dns to the generator. The
            // GateKeeper call controller is the path every action in the theory takes.
            generator = new OperatorGenerator(ccusers, users, new Numbers(), new AllowAll(), new Presence(gk), new CallControlViaGateKeeper(gk), "masked");
            callCenter = new CallCenter(ccusers, generator, new AllowAll(), new Lang(), new BackgroundScheduler(new Scheduler()), new Owner(), new Numbers());
            callCenter.ListeningCollectionSet(new[] { op, col });
        }

        OperatorUser PushOwnLine()
        {
            var changed = new ManualResetEventSlim();
            // The handler is attached before the status is written, for the same reason as the
            // login wait; it is never removed, but each test runs on a new instance.
            callCenter.OwnTerminalChanged += (s, e) => changed.Set();
            Write("990", OwnLine, true);
            Assert.True(changed.Wait(10000));
            return callCenter.OwnTerminal;
        }

        /// <summary>
        /// Single throws when the call id is missing or appears twice, so an unexpected status
        /// fails the test here.
        /// </summary>
        Phonecall Call(OperatorUser own, string id) => own.PhoneCalls.Single(c => c.CallId == id);

        /// <summary>
        /// Each row gives an action, the request key it must produce and one field with its value;
        /// a null key or field skips that check. For example, the pick row calls Pick on c1 and
        /// expects key "answer" with call_id "c1".
        /// </summary>
        [Theory]
        [InlineData("dial", "call", "phone_number", "4711")]
        [InlineData("pick", "answer", "call_id", "c1")]
        [InlineData("hold", "hold", null, null)]
        [InlineData("resume", "resume", "call_id", "c3")]
        [InlineData("transfer", "bridge", null, null)]
        [InlineData("redirect", "redirect", "redirect_to", "200")]
        [InlineData("end", "end", null, null)]
        [InlineData("dtmf", "dtmf", "dtmf", "5")]
        [InlineData("forward", "forward", "target", "200")]
        [InlineData("dnd", "do_not_disturb", "user_id", "op")]
        [InlineData("huntgroup", null, "id", "hg1")]
        [InlineData("freeseating", "free_seating_guest", "user_id", "op")]
        public void CallActionsOfTheOwnLineReachGateKeeper(string action, string key, string field, string value)
        {
            OperatorUser own = PushOwnLine();
            // op-pbx shows that the status for dn op was matched to the CallCenterUser whose Base
            // is op, and the alerting call c1 reads as Ringing.
            Assert.Equal("op-pbx", own.UserID);
            Assert.Equal(UserPhoneState.Ringing, Call(own, "c1").UserPhoneState);

            var done = new ManualResetEventSlim();
            Service.SetRequestHandler reply = r => done.Set();
            bool sent;
            switch (action)
            {
                case "dial": sent = callCenter.Dial("4711"); break;
                case "pick": sent = callCenter.Pick(Call(own, "c1")); break;
                case "hold": sent = callCenter.Hold(Call(own, "c2")); break;
                case "resume": sent = callCenter.Resume(Call(own, "c3")); break;
                case "transfer": sent = callCenter.Transfer(Call(own, "c3"), Call(own, "c2")); break;
                case "redirect": sent = callCenter.Redirect(Call(own, "c1"), "200"); break;
                case "end": sent = callCenter.End(Call(own, "c2")); break;
                case "dtmf": sent = callCenter.Dtmf("5"); break;
                case "forward": sent = callCenter.ForwardSet("op-pbx", "200", false, false); break;
                case "dnd": sent = callCenter.DoNotDisturb("op", true); break;
                // HuntGroupSignIn gives no result, so sent is set by hand. The row's key is null,
                // so only its id field is checked.
                case "huntgroup": generator.CallController.HuntGroupSignIn("op", "hg1", true); sent = true; break;
                default: generator.CallController.FreeSeatingSetGuest("op", true, "host1", false, null, reply); sent = true; break;
            }
            Assert.True(sent);

            // Only the first entry of the "set" array of the next request is checked.
            var request = (JObject)ReadRequest(out var id)["set"][0];
            if (key != null)
                Assert.Equal(key, (string)request["key"]);
            if (field != null)
                Assert.Equal(value, (string)request[field]);
        }

        [Fact]
        public void ADnStaysSubscribedUntilItsLastSubscriberLeaves()
        {
            OperatorGenerator.OperatorUserChanged other = u => { };
            // Removing the only extra callback does not drop col, because the listening collection
            // from the constructor still holds it.
            generator.Subscribe("col", other);
            generator.Unsubscribe("col", other);
            Assert.True(generator.IsSubscribed("col"));

            // Emptying the listening collection drops col, while op, the owner of the own line,
            // stays subscribed.
            callCenter.ListeningCollectionSet(new CallCenterUser[0]);
            Assert.False(generator.IsSubscribed("col"));
            Assert.True(generator.IsSubscribed("op"));
        }

        [Fact]
        public void DoNotDisturbForAColleagueIsSetOnTheColleague()
        {
            PushOwnLine();
            // The call is given the pbx id col-pbx, and the request carries the directory dn col,
            // taken from that CallCenterUser's Base.
            Assert.True(callCenter.DoNotDisturb("col-pbx", true, false));
            Assert.Equal("col", (string)ReadRequest(out var id)["set"][0]["user_id"]);
        }

        [Fact]
        public void PickingAColleaguesCallThroughCiscoRedirectsThatCall()
        {
            // Binding to port 0 lets the system choose a free port. The probe is stopped at once
            // so the HttpListener can take that port.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var queries = new List<string>();
            using (var http = new System.Net.HttpListener())
            {
                http.Prefixes.Add("http://127.0.0.1:" + port + "/");
                http.Start();
                var serve = new Thread(() =>
                {
                    try
                    {
                        // Answers exactly two requests and records each query string. Any
                        // exception, such as the listener being closed by the using block, just
                        // ends the thread.
                        for (int i = 0; i < 2; i++)
                        {
                            var ctx = http.GetContext();
                            queries.Add(ctx.Request.Url.Query);
                            ctx.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true };
                serve.Start();
                var config = new Cisco.CiscoWebConfig();
                config.SetCiscoWebConfig("http://127.0.0.1:" + port + "/", false);
                var pick = new Cisco.RequestData { Config = config, User = "op-pbx", OtherUser = "col-pbx", CallId = "c1", Destination = "100" };
                // CiscoCallActions is found by name in the assembly of RequestData, and Answer is
                // invoked with a null target as a static method with the request data as its only
                // argument.
                typeof(Cisco.RequestData).Assembly.GetType("Brivevan.Cs.Mod.Operator.PBX.Cisco.CiscoCallActions").GetMethod("Answer").Invoke(null, new object[] { pick });
                // Join returns true only after the thread has answered both requests, so the query
                // list is complete before it is read.
                Assert.True(serve.Join(10000));
            }
            // Only the first query is checked. Picking col-pbx's call c1 for op is sent as a
            // redirect of col-pbx's call, with op's short number 100 as the destination.
            Assert.Contains("action=redirect", queries[0]);
            Assert.Contains("user=col-pbx", queries[0]);
            Assert.Contains("callId=c1", queries[0]);
        }
    }
}
