/*
 * Drives AgentManager, Atlas and ExtendedState against a GateKeeper connection whose server side
 * the test scripts by hand. ReadRequest takes the next request the client sent, and Write either
 * answers that request by its id or pushes a stream-agent event. The manager's requests are read
 * and answered in the order it sends them. State and channel reports arrive on another thread, so
 * the tests wait through BlockingCollectionOf or SpinWait instead of checking at once. The
 * remaining tests cover Atlas's reason code lists and DestinationTargetManager, which need no
 * server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Newtonsoft.Json.Linq;
using StateMachine;
using StateMachine.ReasonCodes;
using StateMachine.StateMachineEvents;
using StateMachine.StateMachineHelpers;
using Xunit;
using Agent = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using ReasonCode = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ReasonCode;

namespace Zydesk.Tests
{
    /// <summary>
    /// The agent state machine's engine as StateMachine joins it: AgentManager on GateKeeper's
    /// Agent service (the test plays the server), filling ExtendedState and Atlas from the
    /// server's events. (StateMachine itself builds WPF views, which Mono lacks.)
    /// </summary>
    public class StateMachineTests : GateKeeperLoopback
    {
        /// <summary>
        /// Reply that accepts a set request; the last test answers with an error_id instead to
        /// refuse one.
        /// </summary>
        const string SetOk = "{\"set\":[{\"result\":{\"message\":\"ok\"}}]}";

        // The "no reason" entry's text is its name, so a test can see where it was put.
        class LangTexts : IReasonCodeLang
        {
            public string ReasonCodeWindowTitle => nameof(ReasonCodeWindowTitle);
            public string ReasonCodeForInactive => "";
            public string ReasonCodeForStandby => "";
            public string ReasonCodeForQueue => "";
            public string ReasonCodeForCallback => "";
            public string ReasonCodeForDialout => "";
            public string ReasonCodeForMailSpam => "";
            public string ReasonCodeForMailClose => "";
            public string ReasonCodeForMailPostpone => "";
            public string CallbackResultTab => "";
            public string PostponeTimeTab => "";
            public string ReasonCodesTab => "";
            public string Seconds => "";
            public string Minutes => "";
            public string Hour => "";
            public string Hours => "";
            public string Day => "";
            public string Days => "";
            public string Finish => "";
            public string Success => "";
            public string Busy => "";
            public string NoAnswer => "";
            public string PostponeBusy => "";
            public string PostponeNoAnswer => "";
            public string SelectReason => "";
            public string SelectReasons => "";
            public string SelectPostponeInterval => "";
            public string MessageNotValidOpeningHours => "";
            public string MessageTitle => "";
            public string MessageError => "";
            public string FormTitle => "";
            public string NoReasonCodeSelectedCategory => "";
            public string NoReasonCodeSelected => "";
            public string NoReason => nameof(NoReason);
            public string FormTitleMail => "";
            public string PostponeReason => "";
            public string FormTitleSocial => "";
            public string CustomTimeLabel => "";
            public string AcceptButton => "";
            public string CancelButton => "";
            public string Postpone => "";
            public string PostponeStatus => "";
            public string MaxPostpones => "";
        }

        [Fact]
        public void AgentLogsInThenFollowsItsStateAndChannels()
        {
            LogIn();
            var atlas = new Atlas(new LangTexts());
            var channels = new List<ChannelData>();
            atlas.OnChannelsChanged = (type, list) => { if (type == ChannelEventType.Added) channels.AddRange(list); };
            atlas.OnAgentsChanged = (type, list) => { };
            atlas.OnQueuesChanged = (type, list) => { };
            atlas.OnSpyAgentsChanged = (type, list) => { };
            var extended = new ExtendedState();
            var states = new BlockingCollectionOf<State>();
            // Every state ExtendedState reports is collected, so the test can later take the first
            // one that matches.
            extended.OnStateChanged = s => states.Add(s);
            var manager = new AgentManager(atlas, extended, gk);

            GateKeeperResult login = null;
            var loggedIn = new ManualResetEventSlim();
            // The extension "100" must show up in the state request checked below. The callback
            // runs when the login completes, possibly on another thread, so it signals an event
            // the test waits on.
            manager.SafeLogin(7, Agent.AgentScope.All, Agent.QueueScope.All, Agent.WorkState.Active, "100", Agent.DistributionMode.Automatic,
                new List<Agent.ClientFeatures> { Agent.ClientFeatures.Reasoncodes }, r => { login = r; loggedIn.Set(); });

            // The login first sends the persistent-connection subscription, then a state request.
            // The test answers each with SetOk before reading the next, and the callback reports
            // success only after both.
            var subscription = ReadRequest(out var id);
            Assert.Equal("persistentconnectionsubscription", (string)subscription["set"][0]["tag_type"]);
            Write(id, SetOk, true);
            var state = ReadRequest(out id);
            Assert.Contains("100", state.ToString());
            Write(id, SetOk, true);
            Assert.True(loggedIn.Wait(10000));
            Assert.True(login.Ok);
            // The login fetches agents and queues in the scopes it subscribed.
            var agents = ReadRequest(out _);
            Assert.Equal("users", (string)agents["get"][0]["request_type"]);
            Assert.Equal("all", (string)agents["get"][0]["scope"]);
            // The second get, for queues, must use scope "all" as well.
            Assert.Equal("all", (string)ReadRequest(out _)["get"][0]["scope"]);

            // An unsolicited status event. Take skips any reports until one has LoggedIn set, and
            // that one must carry WrapUp.
            Write("997", "stream-agent {\"agent\":{\"status\":{\"user_id\":\"u1\",\"logged_in\":true,\"state\":\"WrapUp\",\"work_state\":\"Active\"}}}", false);
            State pushed = states.Take(s => s.LoggedIn);
            Assert.Equal(Agent.AgentState.WrapUp, pushed.AgentState);
            Assert.True(extended.LoggedIn);

            Write("996", "stream-agent {\"agent\":{\"channels\":{\"new\":[{\"zytag\":\"z1\",\"state\":\"ringing\",\"type\":\"Asterisk\",\"remote_extension\":\"4711\"}]}}}", false);
            // The new channel reaches the list through OnChannelsChanged on another thread, so the
            // test polls for up to ten seconds before asking Atlas for the offered channel.
            Assert.True(SpinWait.SpinUntil(() => channels.Any(), 10000));
            Assert.Equal("z1", atlas.GetOfferedChannel().ZyTag);

            // A scope change the server accepts refetches agents and queues in the new scope
            // (the other requests, left unanswered, are passed over).
            JObject Next(string path, string value, out string rid)
            {
                JObject r;
                while ((string)(r = ReadRequest(out rid)).SelectToken(path) != value) { }
                return r;
            }
            manager.ChangeAgentScope(Agent.AgentScope.LoggedIn);
            Next("set[0].tag_type", "persistentconnectionsubscription", out id);
            Write(id, SetOk, true);
            Assert.Equal("logged_in", (string)Next("get[0].request_type", "users", out _)["get"][0]["scope"]);
            manager.ChangeQueueScope(Agent.QueueScope.MyQueues);
            Next("set[0].tag_type", "persistentconnectionsubscription", out id);
            Write(id, SetOk, true);
            Assert.Equal("my_queues", (string)Next("get[0].request_type", "queues", out _)["get"][0]["scope"]);
            // Both scopes change through one subscription. Because Next drops anything that
            // doesn't match, the users request must come before the queues request, or the second
            // Next would already have passed over it.
            manager.SetSubscriptions(Agent.AgentScope.SameQueues, Agent.QueueScope.MyCurrentQueues);
            Next("set[0].tag_type", "persistentconnectionsubscription", out id);
            Write(id, SetOk, true);
            Assert.Equal("same_queues", (string)Next("get[0].request_type", "users", out _)["get"][0]["scope"]);
            Assert.Equal("my_current_queues", (string)Next("get[0].request_type", "queues", out _)["get"][0]["scope"]);

            // A logged-out state empties the channels it held.
            Write("995", "stream-agent {\"agent\":{\"status\":{\"user_id\":\"u1\",\"logged_in\":false}}}", false);
            // Waits for the logged-out report; after it, the channel Atlas offered must go away.
            states.Take(s => !s.LoggedIn);
            Assert.True(SpinWait.SpinUntil(() => atlas.GetOfferedChannel() == null, 10000));
        }

        [Fact]
        public void OptionalSingleChoiceQueuesOfferNoReasonFirst()
        {
            var atlas = new Atlas(new LangTexts());
            // q1 leaves ReasonCodesForced unset, while q2 sets it; each has one category holding
            // the single reason "Sale".
            var optional = new ReasonCodeData { QueueName = "q1", QueueReasonCodesCategories = { new ReasonCodes { Reasons = { new ReasonCode("Sale") } } } };
            var forced = new ReasonCodeData { QueueName = "q2", ReasonCodesForced = true, QueueReasonCodesCategories = { new ReasonCodes { Reasons = { new ReasonCode("Sale") } } } };
            atlas.BuildReasonCodeMaps(new AllReasonCodeData { QueueReasonCodes = new List<ReasonCodeData> { optional, forced } });

            // For the optional queue, Atlas puts the NoReason text from LangTexts ahead of "Sale";
            // the forced queue gets no such entry.
            Assert.Equal(new[] { "NoReason", "Sale" }, atlas.GetQueueReasonCodeData("q1").QueueReasonCodes.Select(r => r.Reason));
            Assert.Equal(new[] { "Sale" }, atlas.GetQueueReasonCodeData("q2").QueueReasonCodes.Select(r => r.Reason));
        }

        [Fact]
        public void PickingATargetClearsTheOtherSetters()
        {
            var manager = new DestinationTargetManager();
            var dialField = new Setter("dial");
            var list = new Setter("list");
            manager.RegisterTargetSetter(dialField);
            manager.RegisterTargetSetter(list);
            Target seen = null;
            manager.RegisterListner((setter, target) => seen = target);

            // list raises TargetSet. The manager clears every other registered setter (here
            // dialField) but not the one that picked, and passes the target to the listener, where
            // "4711" comes out as an extension.
            list.Pick(new Target("4711"));
            Assert.Equal(TargetType.Extension, seen.Type);
            Assert.Equal("4711", seen.ToString());
            Assert.Equal(1, dialField.Cleared);
            Assert.Equal(0, list.Cleared);

            // ClearTargets clears the given setter itself and reports a null target to the
            // listener.
            manager.ClearTargets(list);
            Assert.Null(seen);
            Assert.Equal(1, list.Cleared);
        }

        class Setter : ITargetSetter
        {
            public Setter(string id) { TargetSetterId = id; }
            public string TargetSetterId { get; }
            public int Cleared { get; private set; }
            public void ClearTarget() => Cleared++;
            public event TargetEvent TargetSet;
            /// <summary>
            /// TargetSet is invoked with no null check, so Pick works only after
            /// RegisterTargetSetter has subscribed the manager to it.
            /// </summary>
            public void Pick(Target target) => TargetSet(this, target);
        }

        /// <summary>
        /// Collects items from another thread and hands out the first that matches.
        /// </summary>
        class BlockingCollectionOf<T>
        {
            readonly System.Collections.Concurrent.BlockingCollection<T> items = new System.Collections.Concurrent.BlockingCollection<T>();
            public void Add(T item) => items.Add(item);
            /// <summary>
            /// Items that don't match are dropped for good. Each TryTake waits up to ten seconds
            /// from that moment, so a steady stream of non-matching items can keep Take waiting
            /// longer; ten seconds with no item at all throws TimeoutException.
            /// </summary>
            public T Take(Func<T, bool> match)
            {
                while (items.TryTake(out T item, 10000))
                    if (match(item))
                        return item;
                throw new TimeoutException();
            }
        }

        [Fact]
        public void ARejectedResumePushesTheLastStateBack()
        {
            LogIn();
            var atlas = new Atlas(new LangTexts());
            atlas.OnChannelsChanged = (type, list) => { };
            atlas.OnAgentsChanged = (type, list) => { };
            atlas.OnQueuesChanged = (type, list) => { };
            atlas.OnSpyAgentsChanged = (type, list) => { };
            var extended = new ExtendedState();
            var states = new BlockingCollectionOf<State>();
            extended.OnStateChanged = s => states.Add(s);
            var manager = new AgentManager(atlas, extended, gk);
            // A logged-in Active state is pushed and awaited, so ExtendedState has a last state to
            // fall back on.
            Write("997", "stream-agent {\"agent\":{\"status\":{\"user_id\":\"u1\",\"logged_in\":true,\"state\":\"Active\",\"work_state\":\"Active\"}}}", false);
            states.Take(s => s.LoggedIn);

            // ResumeHold sends one request, and the reply carrying error_id PermissionDenied
            // refuses it.
            manager.ResumeHold();
            ReadRequest(out var id);
            Write(id, "{\"set\":[{\"result\":{\"error_id\":\"PermissionDenied\"}}]}", true);
            // After the refusal, ExtendedState reports the earlier logged-in state again and sets
            // PushingLastState.
            states.Take(s => s.LoggedIn);
            Assert.True(extended.PushingLastState);
        }
    }
}
