/*
 * Tests the model layer behind the contact-centre views: text translators, the mapping of channels
 * to call states, channel cards, the agent and queue overview models with their shared filters,
 * call history and SIP trunk lookups, and the byte form of switch messages. Language interfaces
 * come from a proxy that returns readable names, and time comes from an IServerTime with no
 * offset. The database tests insert rows through fixture handlers and read them back through the
 * class under test.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Timers;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.ActiveChannelView.Models;
using Brivevan.Cs.Mod.Switch.AgentOverview;
using Brivevan.Cs.Mod.Switch.AgentOverview.Models;
using Brivevan.Cs.Mod.Switch.AgentOverview.ViewModels;
using Brivevan.Cs.Mod.Switch.QueueOverview;
using Brivevan.Cs.Mod.Switch.QueueOverview.Models;
using Brivevan.Cs.Mod.Switch.QueueOverview.ViewModels;
using Xunit;
using Agent = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using AgentStates = Brivevan.Cs.Mod.Switch.Supervisor.Models.AgentModel.AgentStates;
using CallState = Brivevan.Cs.Mod.Switch.ActiveCallView.CallState;

namespace Zydesk.Tests
{
    /// <summary>
    /// The logic under the contact-centre views of part 054 (translators, providers, view models,
    /// the call history and SIP trunk lookups), as the views and 038's components join it. The
    /// views themselves are WPF or need the state machine, which builds WPF views: Mono has none.
    /// </summary>
    public class SwitchTests : IClassFixture<SqlServerFixture>
    {
        private readonly SqlServerFixture fixture;

        public SwitchTests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
            // QueueModel's methods name 037's StateMachine, whose WPF-typed properties Mono can't
            // load; once it has failed, Mono refuses every class with a StateMachine field. ZyDesk's
            // Controller is one, and other tests need it: load it first, as the program does.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Brivevan.Cs.App.Zydesk.Controller.Controller).TypeHandle);
        }

        // A language interface whose every text is its own name.
        private class Names : RealProxy
        {
            /// <summary>
            /// Answers calls on the proxied interface without any implementation of it.
            /// </summary>
            public Names(Type type) : base(type) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type ret = ((MethodInfo)call.MethodBase).ReturnType;
                // Substring(4) strips the get_ prefix of a property getter, so
                // get_QueueWarningTitle returns QueueWarningTitle. A value type other than void
                // gets its default instance, and void or reference returns get null.
                object value = ret == typeof(string) ? call.MethodName.Substring(4) : ret.IsValueType && ret != typeof(void) ? Activator.CreateInstance(ret) : null;
                // The ReturnMessage has no out arguments and keeps the call's own context, so the
                // caller sees an ordinary return.
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Casting the transparent proxy gives an object implementing T whose every call goes to
        /// Names.Invoke.
        /// </summary>
        private static T Texts<T>() => (T)new Names(typeof(T)).GetTransparentProxy();

        private class NoTimeDifference : IServerTime
        {
            /// <summary>
            /// A zero offset means the expected call times need no server-time shift.
            /// </summary>
            public TimeSpan ServerTimeDif => TimeSpan.Zero;
        }

        [Fact]
        public void StatusTextsFollowTheStatesTheServerReports()
        {
            var translator = new CallStatusTranslator(Texts<CallStatusTranslator.ILang>());

            Assert.Equal("TransferBusy", translator.GetString(Agent.HistoricalState.TransferFailedBusy));
            Assert.Equal("TransferSucces", translator.GetString(Agent.HistoricalState.TransferSuccess));
            // A failed transfer to a known extension reads as not answered.
            Assert.Equal("TransferNoanswer", translator.GetString(Agent.HistoricalState.TransferFailed, "2001"));
            Assert.Equal("TransferDefault", translator.GetString(Agent.HistoricalState.TransferFailed));
        }

        [Fact]
        public void ActiveCallWindowStateFollowsTheContact()
        {
            Assert.Equal(CallState.CHAT_OFFER, ActiveCallState.Of(new ChannelData { Type = Agent.ChannelType.Chat, State = Agent.ChannelState.Offered }));
            Assert.Equal(CallState.EmailAccepted, ActiveCallState.Of(new ChannelData { Type = Agent.ChannelType.Email, State = Agent.ChannelState.Handling }));
            Assert.Equal(CallState.Dialing_Out, ActiveCallState.Of(new ChannelData { Type = Agent.ChannelType.Asterisk, State = Agent.ChannelState.Dialing, IsOutgoing = true }));
            // The bitmap 038 sets for Hold is the one shown for a held call.
            Assert.Equal(CallState.Hold, ActiveCallState.Of(new ChannelData { Type = Agent.ChannelType.Asterisk, State = Agent.ChannelState.Held }));
            Assert.Equal(CallState.Unknown, ActiveCallState.Of(null));
        }

        [Fact]
        public void ChannelCardKeepsACallbackAcrossItsOutgoingLeg()
        {
            // The null collaborators and a plain Timer are enough for setting, updating and
            // clearing the card's channel.
            var card = new ChannelModel(null, null, null, null, "", new Timer());
            card.SetChannel(new ChannelData { ZyTag = "cb1", Type = Agent.ChannelType.Callback, Company = "Acme", Priority = "1", QueueDigits = "3" });
            // This callback channel sets company, priority and queue digits, and the card counts
            // three metadata entries.
            Assert.Equal(3, card.MetaDataCount());

            // The outgoing leg has its own tag but names the callback in CallbackZytag, so the
            // card keeps cb1 as its tag and matches either tag.
            card.UpdateChannel(new ChannelData { ZyTag = "out1", CallbackZytag = "cb1", IsOutgoing = true, IsCallbackCall = true });
            Assert.Equal("cb1", card.ZyTag);
            Assert.True(card.IsMatch("cb1") && card.IsMatch("out1"));
            Assert.True(card.IsCallbackCall);

            // After Remove, the card matches neither tag and its ZyTag is an empty string rather
            // than null.
            card.Remove();
            Assert.True(card.IsEmpty);
            Assert.False(card.IsMatch("cb1"));
            Assert.Equal("", card.ZyTag);
        }

        [Fact]
        public void AgentOverviewCombinesStatesAndFilters()
        {
            // Both models share this filter, so Update changes their visibility without touching
            // the models themselves.
            var filter = new AgentFilter("", AgentOverviewFilter.Active);
            var standby = new AgentModel(new AgentData { AgentId = 1, Name = "Ann Lee", State = Agent.AgentState.Idle, Workstate = Agent.WorkState.Standby }, filter, null);
            var offline = new AgentModel(new AgentData { AgentId = 2, Name = "Bo", State = Agent.AgentState.Offline }, filter, null);

            // An Idle agent in work state Standby combines into the Standby state.
            Assert.Equal(AgentStates.Standby, standby.CombinedAgentState);
            Assert.True(standby.IsVisible);
            Assert.False(offline.IsVisible);

            // The search text annle must match a name that has capitals and a space in it. The
            // offline agent stays hidden because its name does not match.
            filter.Update("annle", AgentOverviewFilter.All);
            Assert.True(standby.IsVisible);
            Assert.False(offline.IsVisible);

            // With an empty search and the All filter the offline agent shows, whereas the Active
            // filter hid it earlier.
            filter.Update("", AgentOverviewFilter.All);
            Assert.True(offline.IsVisible);
        }

        [Fact]
        public void QueueWarnsAndFiltersAsItsQueueChanges()
        {
            var warnings = new List<Tuple<bool, string>>();
            var filter = new QueueFilter("", QueueOverviewFilter.AllOpenQueues);
            // An open queue allowing one channel holds a channel that has waited five minutes
            // against a 60-second goal, so the goal is exceeded and the queue is full.
            var queue = new QueueData
            {
                Id = "q1", Name = "Sales", Open = true, ServiceGoalSeconds = 60, MaxChannels = 1,
                Channels = new List<QueueChannelData> { new QueueChannelData { ZyTag = "c1", CallTime = DateTime.Now.AddMinutes(-5) } }
            };
            // The callback records each warning flag with its queue id, and Texts supplies
            // readable tooltip strings.
            var model = new QueueModel(null, filter, new Timer(), new Timer(), queue, (w, id, name) => warnings.Add(Tuple.Create(w, id)), Texts<IQueueOverviewLanguage>(), null);

            Assert.True(model.Channels.Single().ExceededServiceGoal);
            Assert.True(model.StartAnimation);
            Assert.Equal(Tuple.Create(true, "q1"), warnings.Last());
            // The tooltip joins the title and four warning texts with newlines, in exactly this
            // order.
            Assert.Equal("QueueWarningTitle\nQueueWarningServiceGoalExceededToolTip\nQueueWarningOpenNoAgentsToolTip\nQueueWarningChannelsInQueueNoAgentsToolTip\nQueueWarningCapacityReachedToolTip", model.WarningToolTip);

            filter.Update("xyz", QueueOverviewFilter.AllQueues);
            Assert.False(model.IsVisible);

            // Closing the queue and dropping its channels clears the animation and reports the
            // warning as off for q1.
            model.Update(new QueueData { Id = "q1", Name = "Sales", Open = false });
            Assert.Empty(model.Channels);
            Assert.False(model.StartAnimation);
            Assert.Equal(Tuple.Create(false, "q1"), warnings.Last());
            // AllOpenQueues hides the now closed queue even with an empty search.
            filter.Update("", QueueOverviewFilter.AllOpenQueues);
            Assert.False(model.IsVisible);
        }

        [Fact]
        public void CallHistoryReadsTheAgentsCallsOfTheGivenDaysFromStatDb()
        {
            // Inserts one call_history row in StatDB, in which source, duration and media type are
            // fixed and the id, UTC start, target and receptionist DN vary.
            Action<string, string, string, string> insert = (id, start, target, dn) =>
            {
                var cmd = new SqlCommand("INSERT INTO call_history (CallId, StartTimeUTC, Source, Target, Duration, ReceptionistDn, MediaTypeName) VALUES (@id, @start, 'src', @target, 95, @dn, 'Voice')");
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@start", DateTime.Parse(start));
                cmd.Parameters.AddWithValue("@target", target);
                cmd.Parameters.AddWithValue("@dn", dn);
                fixture.Handler("StatDB").Request(cmd);
            };
            // Of the three rows, only h1 is both on the requested day and the agent's own: h2 has
            // another DN and h3 falls on the next day.
            insert("h1", "2026-03-02 10:00:00", "2001", "cn=me");
            insert("h2", "2026-03-02 11:00:00", "2002", "cn=other");
            insert("h3", "2026-03-03 09:00:00", "2003", "cn=me");

            var handler = fixture.Handler();
            // The test first checks that ConnectStat reports no error on this handler, which the
            // history handler then reads through.
            Assert.Equal(Brivevan.Cs.Lib.Data.Sql.MsSqlHandler.ErrorMessage.None, handler.ConnectStat(out string error));
            var history = new CallHistoryHandler(handler, "cn=me", new NoTimeDifference());

            CallHistoryItem item = history.Read(new[] { new DateTime(2026, 3, 2) }).Single();
            Assert.Equal("h1", item.ZyTag);
            Assert.Equal("2001", item.Number);
            Assert.Equal(95, item.Duration);
            // The stored UTC start is expected back as local time, shifted by nothing more because
            // the server offset is zero.
            Assert.Equal(new DateTime(2026, 3, 2, 10, 0, 0, DateTimeKind.Utc).ToLocalTime(), item.Created);
            // An empty list of days yields no items.
            Assert.Empty(history.Read(new DateTime[0]));
        }

        [Fact]
        public void CallHistoryRecordsReadFromCallDataCanBeSearchedAndHashed()
        {
            // The two records are identical apart from their id. IndexOf returning 1 and the set
            // holding two show that equality and hash codes tell them apart.
            Func<string, CallHistoryItem> record = id => new CallHistoryItem(id, new DateTime(2026, 3, 2, 10, 0, 0), "src", "2001", 95, 5, 0, TimeSpan.Zero, false,
                "cn=me", "", "", "", "", "", "", "", "", "Voice");
            CallHistoryItem first = record("h1"), second = record("h2");

            Assert.Equal(1, new List<CallHistoryItem> { first, second }.IndexOf(second));
            Assert.Equal(2, new HashSet<CallHistoryItem> { first, second }.Count);
        }

        [Fact]
        public void SipTrunkComesFromTheDepartmentMappingOrStaysAsItWas()
        {
            // Maps the department Sales to a trunk; company is left empty.
            var cmd = new SqlCommand("INSERT INTO switch_siptrunk (name, department, company) VALUES (@name, @department, '')");
            cmd.Parameters.AddWithValue("@name", "trunk-sales");
            cmd.Parameters.AddWithValue("@department", "Sales");
            fixture.Handler().Request(cmd);
            var trunks = new SipTrunkHandler(fixture.Handler());

            // A mapped department returns its trunk, while Support has no row, so the trunk passed
            // last comes back unchanged.
            Assert.Equal("trunk-sales", trunks.GetSipTrunk("2001", "Sales", "Acme", "old"));
            Assert.Equal("old", trunks.GetSipTrunk("2001", "Support", "Acme", "old"));
        }

        [Fact]
        public void SwitchMessagesKeepTheirFieldsFromGetBytesToFromBytes()
        {
            // Each message is serialized with GetBytes and rebuilt by Message.FromBytes, whose
            // result is cast back to the concrete type that was sent.
            var exit = (Message.Exit)Message.FromBytes(new Message.Exit("10.0.0.2", "Ann Lee").GetBytes());
            Assert.Equal("Ann Lee", exit.responsible);

            var followMe = (Message.EnterFollowMe)Message.FromBytes(new Message.EnterFollowMe("2001", "trunk-sales", "10.0.0.2").GetBytes());
            Assert.Equal("2001", followMe.Extension);
            Assert.Equal("trunk-sales", followMe.SipTrunk);

            // The empty unsubscribe list has to come back empty, neither lost nor filled.
            var subscription = (Message.QueueSubscription)Message.FromBytes(new Message.QueueSubscription("10.0.0.2", "cn=ann", new List<string> { "q1", "q2" }, new List<string>()).GetBytes());
            Assert.Equal("cn=ann", subscription.RemoteUser);
            Assert.Equal("10.0.0.2", subscription.RemoteIP);
            Assert.Equal(new[] { "q1", "q2" }, subscription.SubscribeQueues);
            Assert.Empty(subscription.UnsubscribeQueues);
        }
    }
}
