/*
 * Turns agent actions into requests on AgentManager: dialling targets, numbers, callbacks, agents
 * and queues; ending calls and spy sessions; extending offers; and attended, unattended and chat
 * transfers. Each method follows the same pattern. It throttles itself against its own last-time
 * field through IsMonkey, then checks guards such as the Can* flags, DestinationTarget or the
 * channel states. Some methods raise BeforeAction, which subscribers can cancel. A passing request
 * may record a pending ZyTag, number or mode in ExtendedState before AgentManager is called, then
 * call DisableAbilities, stamp its time field and sometimes raise PerformedAction. A rejection
 * that sets cancelledAtEnd makes the method call AgentManager.PushLastState before it returns.
 */
using System;
using System.ComponentModel;
using System.Linq;
using StateMachine.StateMachineHelpers;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;

namespace StateMachine
{
    public partial class StateMachine : INotifyPropertyChanged, ITargetSetter
    {
        /// <summary>
        /// Dials the current DestinationTarget by its type: an agent id, an inbound queue id, a raw
        /// extension, or a user number with Presence or None status. Dial requires CanDial and a
        /// non-null target, and subscribers to BeforeAction can veto it. After a dial that is not
        /// vetoed, DisableAbilities runs, lastDialTime is stamped and PerformedAction "Dial" is
        /// raised. This happens even when the chosen case sent nothing, for example for a queue
        /// that is not inbound.
        /// </summary>
        public void Dial()
        {
            // The four-argument TimeSpan constructor is days, hours, minutes, seconds, so this is
            // a one-second window; the log below reports it as 1000 milliseconds.
            TimeSpan monkeyMilliseconds = new TimeSpan(0, 0, 0, 1);
            // lastDialTime is only stamped after a non-vetoed dial, so rejected or vetoed attempts
            // do not restart the one-second window.
            var isMonkey = IsMonkey(lastDialTime, monkeyMilliseconds);

            // Set by every rejection path. It is not set by the throttle branch, so a throttled
            // Dial leaves the last state untouched.
            bool cancelledAtEnd = false;

            if (!isMonkey)
            {
                if (CanDial)
                {
                    // `is { }` is the non-null property pattern; a null target means nothing can
                    // be resolved to dial.
                    if (DestinationTarget is { })
                    {
                        var beforeDial = new BeforeActionEventArgs("Dial");
                        // Handlers run synchronously inside Invoke, so any CancelAction they set
                        // is already visible on the next check.
                        BeforeAction?.Invoke(this, beforeDial);

                        if (!beforeDial.CancelAction)
                        {
                            // History is recorded before the type switch, so a target whose type
                            // falls to the default case is still added.
                            AddToHistory(DestinationTarget);

                            switch (DestinationTarget.Type)
                            {
                                case TargetType.Agent:
                                    var agent = DestinationTarget.Agent;
                                    if (agent is { })
                                    {
                                        LogOk($"Dial request. Destination target resolved as agent: {agent.Name}, with agentId: {agent.AgentId}");

                                        // The pending value is the same agent id string that is
                                        // sent to DialAgent, and it is stored before the request
                                        // goes out.
                                        ExtendedState.PendingDial = agent.AgentId.ToString();

                                        AgentManager.DialAgent(agent.AgentId.ToString());
                                    }
                                    break;
                                case TargetType.Queue:
                                    var queue = DestinationTarget.Queue;
                                    // Only Inbound queues are dialled. Any other queue type, or a
                                    // null queue, sends nothing but still reaches DisableAbilities
                                    // and PerformedAction below.
                                    if (queue is { } && queue.Type == Agent.QueueType.Inbound)
                                    {
                                        LogOk($"Dial request. Destination target resolved as queue: {queue.Name}, with queueId: {queue.Id}");

                                        ExtendedState.PendingDial = queue.Id;

                                        AgentManager.DialQueue(queue.Id);
                                    }
                                    break;
                                case TargetType.Extension:
                                    var extension = DestinationTarget.Extension;
                                    if (!string.IsNullOrEmpty(extension))
                                    {
                                        LogOk($"Dial request. Destination target resolved as extension: {extension}");
                                        ExtendedState.PendingDial = extension;
                                        // The agent's own short number is sent as the info
                                        // argument, or an empty string when it is null. The call
                                        // uses StatusType.None and an empty last argument because
                                        // an extension has no Dn.
                                        AgentManager.Dial(extension, UserBaseProvider.OwnUser.ShortPhonenumber ?? "", Impersonating, Agent.StatusType.None, "");
                                        // Only the extension case clears the destination targets
                                        // after dialling.
                                        DestinationTargetManager.ClearTargets(this);
                                    }
                                    break;
                                case TargetType.User:
                                    var user = DestinationTarget.User;
                                    if (user is { })
                                    {
                                        LogOk($"Dial request. Destination target resolved as User: {user.Name}, with phone number: {user.Number}");
                                        ExtendedState.PendingDial = user.Number;
                                        // A user picked from the Presence column is dialled with
                                        // Presence status and everything else with None; both
                                        // calls pass the user's Dn.
                                        if (user.SelectedColumnType is Agent.StatusType.Presence)
                                        {
                                            AgentManager.Dial(user.Number, UserBaseProvider.OwnUser.ShortPhonenumber ?? "", Impersonating, Agent.StatusType.Presence, user.Dn);
                                        }
                                        else
                                        {
                                            AgentManager.Dial(user.Number, UserBaseProvider.OwnUser.ShortPhonenumber ?? "", Impersonating, Agent.StatusType.None, user.Dn);
                                        }
                                    }
                                    break;
                                default:
                                    // An unknown target type marks the request cancelled but does
                                    // not leave the method early. DisableAbilities, the time stamp
                                    // and PerformedAction still run, and then PushLastState runs
                                    // at the end.
                                    cancelledAtEnd = true;
                                    LogOk("Dial request cancelled. No destination resolved.");
                                    break;
                            }

                            // Runs after the request has been handed to AgentManager, for every
                            // case of the switch.
                            DisableAbilities();

                            lastDialTime = DateTime.Now;
                            var performedActionEventArgs = new StateMachineEvents.PerformedActionEventArgs("Dial", "");
                            PerformedAction?.Invoke(this, performedActionEventArgs);
                        }
                        else
                        {
                            cancelledAtEnd = true;
                            LogOk("Dial request cancelled. beforeDial.CancelAction");
                        }
                    }
                    else
                    {
                        cancelledAtEnd = true;
                        LogOk("Dial request cancelled. No destination resolved.");
                    }
                }
                else
                {
                    cancelledAtEnd = true;
                    LogOk("Dial request cancelled. CanDial = false");
                }
            }
            else
            {
                // TimeSpan.Milliseconds is only the 0–999 millisecond component of the elapsed
                // time, not the total; for 350 ms elapsed it logs 350.
                LogOk($"Dial request spam protection. Less than {monkeyMilliseconds.TotalMilliseconds} milliseconds have elapsed since last Dial request ({DateTime.Now.Subtract(lastDialTime).Milliseconds} milliseconds)");
            }

            // Asks AgentManager to re-push its last state so listeners get the pre-request state
            // back after a refused request.
            if (cancelledAtEnd)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Dials a raw number with its own one-second throttle, tracked in lastDialExtension. With
        /// isLync the call goes out as Presence and the info argument is replaced by the agent's
        /// own short number. An empty or null extension cancels and restores the last state.
        /// </summary>
        public void DialExtension(string extension, string info, bool isLync = false)
        {
            // The window is one second, as in Dial, but it is measured from lastDialExtension.
            // Dial and DialExtension therefore never throttle each other.
            TimeSpan monkeyMilliseconds = new TimeSpan(0, 0, 0, 1);
            var isMonkey = IsMonkey(lastDialExtension, monkeyMilliseconds);

            bool cancelledAtEnd = false;

            if (!isMonkey)
            {
                if (!string.IsNullOrEmpty(extension))
                {
                    LogOk($"Dial extension request. Extension: {extension}, info: {info}, isLync = {isLync}");
                    // In the isLync branch the caller's info is ignored and the own short number,
                    // or an empty string, is sent instead.
                    if (isLync)
                    {
                        AgentManager.Dial(extension, UserBaseProvider.OwnUser.ShortPhonenumber ?? "", Impersonating, Agent.StatusType.Presence, "");
                    }
                    else
                    {
                        AgentManager.Dial(extension, info, Impersonating, Agent.StatusType.None, "");
                    }

                    // Unlike Dial, there is no CanDial check, no BeforeAction, no history entry
                    // and no PendingDial here; the number goes straight to AgentManager.
                    DisableAbilities();

                    // Stamped only when a request was actually sent, so an empty extension does
                    // not start the throttle window.
                    lastDialExtension = DateTime.Now;

                    PerformedAction?.Invoke(this, new StateMachineEvents.PerformedActionEventArgs("Dial", ""));
                }
                else
                {
                    cancelledAtEnd = true;
                    LogOk("Dial extension request cancelled. Extension not provided");
                }
            }
            else
            {
                // Throttled requests only log; cancelledAtEnd stays false, so PushLastState is not
                // called for them.
                LogOk($"Dial extension request spam protection. Less than {monkeyMilliseconds.TotalMilliseconds} milliseconds have elapsed since last Dial extension request ({DateTime.Now.Subtract(lastDialExtension).Milliseconds} milliseconds)");
            }

            if (cancelledAtEnd)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Dials the agent held in DestinationTarget, if the target is of Agent type. There is no
        /// CanDial check, no BeforeAction, no PendingDial and no PerformedAction. DisableAbilities
        /// runs before the AgentManager call, and lastDialAgentTime is stamped only on success.
        /// </summary>
        public void DialAgent()
        {
            TimeSpan monkeyMilliseconds = new TimeSpan(0, 0, 0, 1);
            // Measured against its own lastDialAgentTime, separate from the Dial window, so Dial
            // and DialAgent can follow each other within a second.
            var isMonkey = IsMonkey(lastDialAgentTime, monkeyMilliseconds);

            bool cancelledAtEnd = false;

            if (!isMonkey)
            {
                if (DestinationTarget is { })
                {
                    // A target of any other type is refused here instead of being dispatched the
                    // way Dial does.
                    if (DestinationTarget.Type == TargetType.Agent)
                    {
                        var agent = DestinationTarget.Agent;
                        if (agent is { })
                        {
                            LogOk($"DialAgent. AgentId: {agent.AgentId}");

                            DisableAbilities();

                            // AgentManager takes the agent id as a string, so the integer id is
                            // converted here.
                            AgentManager.DialAgent(agent.AgentId.ToString());

                            lastDialAgentTime = DateTime.Now;
                        }
                        else
                        {
                            cancelledAtEnd = true;
                            LogOk("DialAgent request cancelled. Agent target invalid.");
                        }
                    }
                    else
                    {
                        cancelledAtEnd = true;
                        LogOk("DialAgent request cancelled. Target destination not an agent.");
                    }
                }
                else
                {
                    cancelledAtEnd = true;
                    LogOk("DialAgent request cancelled. No agent target resolved.");
                }
            }
            else
            {
                LogOk($"DialAgent request spam protection. Less than {monkeyMilliseconds.TotalMilliseconds} milliseconds have elapsed since last DialAgent request ({DateTime.Now.Subtract(lastDialAgentTime).Milliseconds} milliseconds)");
            }

            if (cancelledAtEnd)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Dials the queue held in DestinationTarget when its type is Queue. The queue's Name is
        /// sent, with an empty-string fallback for null, and no inbound check is made. The
        /// rejection branches in this method only log and leave cancelledAtEnd false.
        /// </summary>
        public void DialQueue()
        {
            TimeSpan monkeyMilliseconds = new TimeSpan(0, 0, 0, 1);
            var isMonkey = IsMonkey(lastDialQueueTime, monkeyMilliseconds);

            bool cancelledAtEnd = false;

            if (!isMonkey)
            {
                if (DestinationTarget is { })
                {
                    if (DestinationTarget.Type == TargetType.Queue)
                    {
#pragma warning disable CS0436 // Type conflicts with imported type
                        var queue = DestinationTarget.Queue;
#pragma warning restore CS0436 // Type conflicts with imported type
                        if (queue is { })
                        {
                            LogOk($"DialQueue. QueueId: {queue.Name}");

                            DisableAbilities();

                            // DisableAbilities has already run before this call, and
                            // lastDialQueueTime is stamped only after it.
                            AgentManager.DialQueue(queue.Name ?? "");

                            lastDialQueueTime = DateTime.Now;
                        }
                        else
                        {
                            LogOk("DialQueue request cancelled. Queue target invalid");
                        }
                    }
                    else
                    {
                        LogOk("DialQueue request cancelled. Target destination not a queue");
                    }
                }
                else
                {
                    LogOk("DialQueue request cancelled. No queue target resolved.");
                }
            }
            else
            {
                LogOk($"DialQueue request spam protection. Less than {monkeyMilliseconds.TotalMilliseconds} milliseconds have elapsed since last DialQueue request ({DateTime.Now.Subtract(lastDialQueueTime).Milliseconds} milliseconds)");
            }

            if (cancelledAtEnd)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Dials the pending callback, optionally to an override number. Null or empty means the
        /// callback's own number is used for history, and the raw argument is still passed on to
        /// AgentManager. If no callback channel has been accepted yet, Answer is called first in
        /// the same call. The callback's ZyTag is then stored as PendingCallbackDial before
        /// dialling.
        /// </summary>
        public void DialCallback(string number = null)
        {
            TimeSpan monkeyMilliseconds = new TimeSpan(0, 0, 0, 1);
            var isMonkey = IsMonkey(lastDialCallbackTime, monkeyMilliseconds);

            bool cancelledAtEnd = false;

            if (!isMonkey)
            {
                if (CanDialCallback)
                {
                    // History is only written when callback data exists. The dial itself still
                    // goes ahead without it, because only CanDialCallback guards it.
                    if (CallbackData is { })
                    {
                        if (string.IsNullOrEmpty(number))
                        {
                            // A callback with no phone number or caller name is recorded with
                            // empty strings rather than null.
                            AddToHistory(new Target(CallbackData?.PhoneNumber ?? "", CallbackData?.CallInformation?.Name ?? ""));
                        }
                        else
                        {
                            AddToHistory(new Target(number, CallbackData?.CallInformation?.Name ?? ""));
                        }
                    }

                    LogOk("DialCallback request");

                    if (AcceptedCallbackChannel is null)
                    {
                        LogOk("No accepted callback, so accept before dialing");
                        // Answer runs synchronously here, so AcceptedCallbackChannel is read again
                        // below and may now be set.
                        Answer();
                    }


                    var zytag = AcceptedCallbackChannel?.ZyTag;
                    // If there is still no accepted channel or it has no ZyTag, the offered
                    // channel's ZyTag is used. If neither exists, PendingCallbackDial is set to
                    // null or empty.
                    if (string.IsNullOrEmpty(zytag))
                    {
                        var channel = Atlas.GetOfferedChannel();
                        zytag = channel?.ZyTag;
                    }
                    ExtendedState.PendingCallbackDial = zytag;

                    LogOk("DialCallback. Pending zyTag = " + zytag);
                    // The number argument is forwarded unchanged, including null, so AgentManager
                    // chooses the destination when no override is given.
                    AgentManager.DialCallback(number);

                    DisableAbilities();

                    lastDialCallbackTime = DateTime.Now;
                    // PerformedAction uses the name "Dial" here too, so subscribers cannot tell a
                    // callback dial from a normal one by name.
                    PerformedAction?.Invoke(this, new StateMachineEvents.PerformedActionEventArgs("Dial", ""));
                }
                else
                {
                    cancelledAtEnd = true;
                    LogOk("DialCallback request cancelled. (CanDialCallback = false)");
                }
            }
            else
            {
                LogOk($"DialCallback request spam protection. Less than {monkeyMilliseconds.TotalMilliseconds} milliseconds have elapsed since last DialCallback request ({DateTime.Now.Subtract(lastDialCallbackTime).Milliseconds} milliseconds)");
            }

            if (cancelledAtEnd)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Ends one voice call. The agent-selected ChannelTarget is preferred when it is a voice
        /// channel in the ENGAGED, RINGING or SPY_CALL state. Otherwise the first active channel
        /// that matches the same test is used. The chosen ZyTag is stored as PendingEnd before
        /// AgentManager.End is called. A throttled End counts as cancelled and pushes the last
        /// state.
        /// </summary>
        public void End()
        {
            TimeSpan monkeyMilliseconds = new TimeSpan(0, 0, 0, 1);
            bool isMonkey = IsMonkey(lastEndTime, monkeyMilliseconds);

            bool cancelledAtEnd = false;

            if (!isMonkey)
            {
                if (CanEnd)
                {
                    var beforeHangupEventArgs = new BeforeActionEventArgs("End");
                    BeforeAction?.Invoke(this, beforeHangupEventArgs);


                    // Starts as null so that the fallback lookup below runs whenever ChannelTarget
                    // is missing or unsuitable.
                    Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ChannelData selectedChannel = null;

                    if (ChannelTarget != null)
                    {
                        selectedChannel = ChannelTarget;
                        if (selectedChannel != null)
                        {
                            //end Voice call === phone line
                            if (selectedChannel.IsVoice && (selectedChannel.InState(Agent.ChannelState.ENGAGED) || selectedChannel.InState(Agent.ChannelState.RINGING) || selectedChannel.InState(Agent.ChannelState.SPY_CALL)))
                            {
                                LogOk("End channel resolved. Selected by agent. ZyTag: " + selectedChannel.ZyTag);

                            }
                            else
                            {
                                cancelledAtEnd = true;
                                LogOk("Channel target can not be ended. Try to resolve handling channel. Invalid target ZyTag: " + selectedChannel.ZyTag);
                                // Cleared so the next block searches the active channels instead;
                                // the cancelled flag set just above may be undone if that search
                                // succeeds.
                                selectedChannel = null;
                            }
                        }
                    }

                    if (selectedChannel == null)
                    {
                        // The order of GetActiveChannels decides which call ends when several
                        // match, for example when one call is ringing while another is engaged.
                        selectedChannel = Atlas.GetActiveChannels().FirstOrDefault(x => x.IsVoice && (x.InState(Agent.ChannelState.ENGAGED) || x.InState(Agent.ChannelState.RINGING) || x.InState(Agent.ChannelState.SPY_CALL)));
                        if (selectedChannel != null)
                        {
                            LogOk("End channel resolved. ZyTag: " + selectedChannel.ZyTag);
                        }
                        else
                        {
                            cancelledAtEnd = true;
                            LogOk("No End channel resolved, abort end request");
                        }
                    }


                    if (selectedChannel != null)
                    {
                        // Reset because a rejected ChannelTarget may have set the flag even though
                        // the fallback then found a channel. Example: the agent selected a held
                        // call, it was rejected, and an engaged call was found, so the End still
                        // goes ahead and no last state is pushed.
                        cancelledAtEnd = false;
                        LogOk("End channel with ZyTag: " + selectedChannel.ZyTag);
                        ExtendedState.PendingEnd = selectedChannel.ZyTag;
                        AgentManager.End(selectedChannel.ZyTag);

                        DisableAbilities();

                        lastEndTime = DateTime.Now;
                        PerformedAction?.Invoke(this, new StateMachineEvents.PerformedActionEventArgs("End", ""));
                    }
                    else
                    {
                        cancelledAtEnd = true;
                        LogOk("End request cancelled. Couldn't resolve a channel to end.");
                    }
                }
                else
                {
                    cancelledAtEnd = true;
                    LogOk("End request cancelled. (CanEnd = false).");
                }
            }
            else
            {
                // Unlike most of the dial methods, a throttled End is treated as a cancellation
                // and restores the last state.
                cancelledAtEnd = true;
                LogOk($"End request spam protection. Less than {monkeyMilliseconds.TotalMilliseconds} milliseconds have elapsed since last End request ({DateTime.Now.Subtract(lastEndTime).Milliseconds} milliseconds)");
            }

            if (cancelledAtEnd)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Stops a running spy session. It uses a two-second throttle, requires
        /// ExtendedState.IsSpying, and targets the first active channel in SPY_CALL state.
        /// PendingSpyMode is set to NONE before the request is sent, and a successful request
        /// returns straight away without pushing state.
        /// </summary>
        public void EndSpy()
        {
            // The seconds argument is 2, so EndSpy's window is twice the one second used by the
            // other actions here.
            TimeSpan monkeyMilliseconds = new TimeSpan(0, 0, 0, 2);
            var isMonkey = IsMonkey(lastEndSpyTime, monkeyMilliseconds);

            bool cancelledAtEnd = false;

            if (!isMonkey)
            {
                if (ExtendedState.IsSpying)
                {
                    // Matches on state only, with no IsVoice check, unlike End.
                    var hangupSpyChannel = Atlas.GetActiveChannels().FirstOrDefault(x => x.InState(Agent.ChannelState.SPY_CALL));

                    if (hangupSpyChannel != null)
                    {
                        ExtendedState.PendingSpyMode = Agent.SpyMode.NONE;
                        LogOk($"EndSpy request on channel with ZyTag {hangupSpyChannel.ZyTag}. Pending SpyMode = {ExtendedState.PendingSpyMode}");

                        // DisableAbilities runs before the AgentManager call here, the reverse of
                        // the order Dial uses.
                        DisableAbilities();

                        AgentManager.EndSpy(hangupSpyChannel.ZyTag);
                        lastEndSpyTime = DateTime.Now;
                        // Returning here is what keeps a sent EndSpy from reaching the
                        // PushLastState calls below.
                        return;
                    }
                    else
                    {
                        cancelledAtEnd = true;
                        LogOk("EndSpy request cancelled. Couldn't resolve a SpyChannel to end");
                    }
                }
                else
                {
                    cancelledAtEnd = true;
                    LogOk("EndSpy request cancelled. IsSpying = false");
                }
            }
            else
            {
                LogOk($"EndSpy request spam protection. Less than {monkeyMilliseconds.TotalMilliseconds} milliseconds have elapsed since last End request ({DateTime.Now.Subtract(lastEndSpyTime).Milliseconds} milliseconds)");
            }

            // Every path that does not return above reaches this call, throttled requests
            // included.
            AgentManager.PushLastState();

            if (cancelledAtEnd)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Bridges the current talking call with a parked call. It has two throttles: its own
        /// one-second window, and a 400 ms window measured from lastToggleTime, which this method
        /// only reads. A veto from BeforeAction ("Bridge") pushes the last state and returns before
        /// any time is stamped. The talking call's ZyTag becomes PendingBridge whenever a transfer
        /// request is sent.
        /// </summary>
        public void TransferAttended()
        {
            TimeSpan monkeyMilliseconds = new TimeSpan(0, 0, 0, 1);
            var isMonkey = IsMonkey(lastTransferAttendedTime, monkeyMilliseconds);

            bool cancelledAtEnd = false;

            if (!isMonkey)
            {
                if (CanTransferAttended)
                {
                    // The fifth constructor argument is milliseconds, so this window is 400 ms.
                    TimeSpan toggleMonkeyMilli = new TimeSpan(0, 0, 0, 0, 400);

                    var isToggleMonkey = IsMonkey(lastToggleTime, toggleMonkeyMilli);
                    if (!isToggleMonkey)
                    {
                        var talkingChannel = CurrentTalkingCall;
                        if (talkingChannel is { })
                        {
                            var beforeTransferEvent = new BeforeActionEventArgs("Bridge");
                            BeforeAction?.Invoke(this, beforeTransferEvent);

                            if (beforeTransferEvent.CancelAction)
                            {
                                LogOk("TransferAttended request Cancelled. BeforeTransfer Cancel = true");
                                // A vetoed transfer restores the state here and returns straight
                                // away, so the cancelledAtEnd handling at the end is skipped.
                                AgentManager.PushLastState();
                                return;
                            }

                            LogOk("TransferAttended request");
                            // When the state says the agent is both talking and has a call on
                            // hold, the request goes out with an empty target ZyTag instead of a
                            // specific parked channel.
                            if (ExtendedState.CallTalking && ExtendedState.CallOnHold)
                            {
                                ExtendedState.PendingBridge = talkingChannel.ZyTag;
                                AgentManager.TransferAttended("");
                            }
                            else
                            {
                                // Otherwise a selected channel target that is in INQUEUE state is
                                // bridged.
                                if (ChannelTarget != null && ChannelTarget.InState(Agent.ChannelState.INQUEUE))
                                {
                                    ExtendedState.PendingBridge = talkingChannel.ZyTag;
                                    AgentManager.TransferAttended(ChannelTarget.ZyTag);
                                }
                                else
                                {
                                    // Without a usable selection, the parked channel is only
                                    // chosen automatically when exactly one exists. Zero parked
                                    // channels, or two or more, such as two queued calls, aborts
                                    // the request rather than guessing.
                                    if (Channels.Count(x => x.InState(Agent.ChannelState.INQUEUE)) == 1)
                                    {
                                        var targetChannel = Channels.FirstOrDefault(x => x.InState(Agent.ChannelState.INQUEUE));
                                        if (targetChannel is { })
                                        {
                                            ExtendedState.PendingBridge = talkingChannel.ZyTag;
                                            AgentManager.TransferAttended(targetChannel.ZyTag);
                                        }
                                        else
                                        {
                                            cancelledAtEnd = true;
                                            LogOk("TransferAttended request aborted. Unable to resolve parked channel to bridge.");
                                        }
                                    }
                                    else
                                    {
                                        cancelledAtEnd = true;
                                        LogOk("TransferAttended request aborted. Unable to resolve parked channel to bridge.");
                                    }
                                }
                            }

                            // Also reached after the abort branches above, so abilities are
                            // disabled and the time stamped even when no transfer was sent.
                            DisableAbilities();

                            lastTransferAttendedTime = DateTime.Now;
                        }
                        else
                        {
                            LogOk("TransferAttended request aborted. No talking channel found");
                            cancelledAtEnd = true;
                        }
                    }
                    else
                    {
                        // TimeSpan.Milliseconds of the 400 ms window is 400, and the elapsed time
                        // is logged as a whole TimeSpan.
                        LogOk($"TransferAttended request spam protection. Less than {toggleMonkeyMilli.Milliseconds} milliseconds have elapsed since last Bridge/Toggle!!! request ({DateTime.Now.Subtract(lastToggleTime)})");
                        cancelledAtEnd = true;
                    }
                }
                else
                {
                    cancelledAtEnd = true;
                    LogOk("TransferAttended request cancelled (CanTransferAttended = false). ");
                }
            }
            else
            {
                LogOk($"TransferAttended request spam protection. Less than {monkeyMilliseconds.TotalMilliseconds} milliseconds have elapsed since last TransferAttended request ({DateTime.Now.Subtract(lastTransferAttendedTime)})");
            }

            if (cancelledAtEnd)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Asks AgentManager to extend the offer on the first channel in ALERTING or PREESTBL
        /// state. It first marks that channel's ZyTag in ExtendOfferMap, then sends the request,
        /// disables abilities and stamps lastExtendOfferTime.
        /// </summary>
        public void ExtendOffer()
        {
            TimeSpan monkeyMilliseconds = new TimeSpan(0, 0, 0, 1);
            var isMonkey = IsMonkey(lastExtendOfferTime, monkeyMilliseconds);

            bool cancelledAtEnd = false;

            if (!isMonkey)
            {
                if (CanExtendOffer)
                {
                    // The variable is named talkingChannel, but the filter selects channels that
                    // are still being offered or set up, not engaged ones.
                    var talkingChannel = Channels.FirstOrDefault((x) => x.InState(Agent.ChannelState.ALERTING) || x.InState(Agent.ChannelState.PREESTBL));
                    if (talkingChannel is { })
                    {
                        LogOk($"ExtendOffer request. Channel resolved zytag: {talkingChannel.ZyTag}");
                        // AddOrUpdate stores true whether or not the ZyTag was already present, so
                        // repeated extensions keep a single entry.
                        ExtendOfferMap.AddOrUpdate(talkingChannel.ZyTag, true, (k, v) => true);

                        AgentManager.ExtendOffer(talkingChannel.ZyTag);

                        DisableAbilities();

                        lastExtendOfferTime = DateTime.Now;
                    }
                    else
                    {
                        cancelledAtEnd = true;
                        LogOk($"ExtendOffer request Cancelled. No channel resolved");
                    }
                }
                else
                {
                    cancelledAtEnd = true;
                    LogOk($"ExtendOffer request Cancelled. ExtendOffer = false");
                }
            }
            else
            {
                LogOk($"ExtendOffer request spam protection. Less than {monkeyMilliseconds.TotalMilliseconds} milliseconds have elapsed since last ExtendOffer request ({DateTime.Now.Subtract(lastExtendOfferTime)})");
            }

            if (cancelledAtEnd)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Blind-transfers the current call to DestinationTarget. The talking call is preferred and
        /// the held call is the fallback, and that call's ZyTag is stored as PendingTransfer.
        /// Agents and queues go through the AgentManager transfer-to methods, while users and
        /// extensions go through TransferUnattended. PerformedAction "Transfer" is raised only in
        /// the user and extension cases.
        /// </summary>
        public void TransferUnattended()
        {
            TimeSpan monkeyMilliseconds = new TimeSpan(0, 0, 0, 1);
            var isMonkey = IsMonkey(lastTransferUnattendedTime, monkeyMilliseconds);

            bool cancelledAtEnd = false;

            if (!isMonkey)
            {
                // Both conditions are checked together, so a missing target is logged with the
                // CanTransferUnattended message.
                if (CanTransferUnattended && DestinationTarget is { })
                {
                    // With a talking call and a held call both present, the talking one is
                    // transferred.
                    var channel = CurrentTalkingCall ?? CurrentHeldCall;
                    if (channel is { })
                    {
                        var beforeTransferEvent = new BeforeActionEventArgs("Transfer");
                        // Subscribers can veto through the "Transfer" name; a veto counts as
                        // cancelled and restores the last state.
                        BeforeAction?.Invoke(this, beforeTransferEvent);

                        if (!beforeTransferEvent.CancelAction)
                        {
                            switch (DestinationTarget.Type)
                            {
                                case TargetType.Agent:
                                    var agent = DestinationTarget.Agent;
                                    if (agent is { })
                                    {
                                        LogOk($"TransferUnattended request. Destination target resolved as agent: {agent.Name}, with agentId: {agent.AgentId}");
                                        ExtendedState.PendingTransfer = channel.ZyTag;
                                        // The empty second argument passes no ZyTag, so
                                        // AgentManager picks the channel.
                                        AgentManager.TransferToAgent(agent.AgentId, "");
                                    }
                                    else
                                    {
                                        LogOk("TransferUnattended request cancelled. No target destination resolved");
                                    }
                                    break;
                                case TargetType.Queue:
#pragma warning disable CS0436 // Type conflicts with imported type
                                    var queue = DestinationTarget.Queue;
#pragma warning restore CS0436 // Type conflicts with imported type
                                    if (queue is { })
                                    {
                                        LogOk($"TransferUnattended request. Destination target resolved as queue: {queue.Name}, with agentId: {queue.Id}");
                                        ExtendedState.PendingTransfer = channel.ZyTag;
                                        // The queue's Id is what is sent, while the log line
                                        // prints it under the label agentId.
                                        AgentManager.TransferToQueue(queue.Id, "");
                                    }
                                    else
                                    {
                                        LogOk("TransferUnattended request cancelled. No target destination resolved");
                                    }
                                    break;
                                case TargetType.User:
                                    var user = DestinationTarget.User;
                                    if (user is { })
                                    {
                                        // A user with no number sends nothing and logs nothing,
                                        // but still reaches DisableAbilities and the time stamp
                                        // below.
                                        if (!string.IsNullOrEmpty(user.Number))
                                        {
                                            LogOk($"TransferUnattended request. Destination target resolved as User: {user.Name}, extension: {user.Number}");
                                            ExtendedState.PendingTransfer = channel.ZyTag;
                                            // Presence users transfer with Presence status and all
                                            // others with None, as in Dial; no Dn is passed here.
                                            if (user.SelectedColumnType == Agent.StatusType.Presence)
                                            {
                                                AgentManager.TransferUnattended(user.Number, Agent.StatusType.Presence, "");
                                                PerformedAction?.Invoke(this, new StateMachineEvents.PerformedActionEventArgs("Transfer", channel.ZyTag));
                                            }
                                            else
                                            {
                                                AgentManager.TransferUnattended(user.Number, Agent.StatusType.None, "");
                                                PerformedAction?.Invoke(this, new StateMachineEvents.PerformedActionEventArgs("Transfer", channel.ZyTag));
                                            }
                                        }
                                    }
                                    break;
                                case TargetType.Extension:
                                    var extension = DestinationTarget.Extension;
                                    if (!string.IsNullOrEmpty(extension))
                                    {
                                        LogOk($"TransferUnattended request. Destination target resolved as extension: {extension}");
                                        ExtendedState.PendingTransfer = channel.ZyTag;
                                        AgentManager.TransferUnattended(extension, Agent.StatusType.None, "");
                                        // As in Dial, only the extension case clears the
                                        // destination targets after use.
                                        DestinationTargetManager.ClearTargets(this);

                                        PerformedAction?.Invoke(this, new StateMachineEvents.PerformedActionEventArgs("Transfer", channel.ZyTag));
                                    }
                                    else
                                    {
                                        LogOk($"TransferUnattended request cancelled. No target destination resolved");
                                    }
                                    break;
                                default:
                                    // Only an unknown target type sets cancelledAtEnd inside the
                                    // switch; a null agent, queue or extension only logs.
                                    cancelledAtEnd = true;
                                    LogOk("TransferUnattended request cancelled. No target destination resolved");
                                    break;
                            }

                            // Runs for every case of the switch, whether or not a transfer was
                            // sent.
                            DisableAbilities();

                            lastTransferUnattendedTime = DateTime.Now;
                        }
                        else
                        {
                            cancelledAtEnd = true;
                            LogOk("TransferUnattended request Cancelled. BeforeTransfer Cancel = true");
                        }
                    }
                    else
                    {
                        cancelledAtEnd = true;
                        LogOk($"TransferUnattended request Cancelled. Unable to resolve talking or held channel");
                    }
                }
                else
                {
                    cancelledAtEnd = true;
                    LogOk($"TransferUnattended request Cancelled. CanTransferUnattended = false");
                }
            }
            else
            {
                // A throttled request is treated as cancelled and restores the last state.
                cancelledAtEnd = true;
                LogOk($"TransferUnattended request spam protection. Less than {monkeyMilliseconds.TotalMilliseconds} milliseconds have elapsed since last TransferUnattended request ({DateTime.Now.Subtract(lastTransferUnattendedTime).Milliseconds} milliseconds)");
            }

            if (cancelledAtEnd)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Transfers straight to a given agent id, with an optional ZyTag (empty by default) naming
        /// the channel. It is guarded only by CanTransferUnattended and its own throttle. No
        /// PendingTransfer is recorded and no PerformedAction is raised.
        /// </summary>
        public void TransferToAgent(int agentId, string zytag = "")
        {
            TimeSpan monkeyMilliseconds = new TimeSpan(0, 0, 0, 1);
            var isMonkey = IsMonkey(lastTransferToAgentTime, monkeyMilliseconds);

            bool cancelledAtEnd = false;

            if (!isMonkey)
            {
                if (CanTransferUnattended)
                {
                    LogOk("TransferToAgent request");
                    // The caller's zytag is forwarded unchanged, so an empty string asks for the
                    // default channel, as in TransferUnattended's agent case.
                    AgentManager.TransferToAgent(agentId, zytag);

                    DisableAbilities();

                    lastTransferToAgentTime = DateTime.Now;
                }
                else
                {
                    cancelledAtEnd = true;
                    LogOk("TransferToAgent request cancelled. (CanTransferUnattended = false).");
                }
            }
            else
            {
                LogOk($"TransferToAgent request spam protection. Less than {monkeyMilliseconds.TotalMilliseconds} milliseconds have elapsed since last TransferToAgent request ({DateTime.Now.Subtract(lastTransferToAgentTime).Milliseconds} milliseconds)");
            }

            if (cancelledAtEnd)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Transfers to a queue by the name given, with an empty ZyTag. It uses the same
        /// CanTransferUnattended guard as TransferToAgent but its own lastTransferToQueueTime
        /// window.
        /// </summary>
        public void TransferToQueue(string queueName)
        {
            TimeSpan monkeyMilliseconds = new TimeSpan(0, 0, 0, 1);
            var isMonkey = IsMonkey(lastTransferToQueueTime, monkeyMilliseconds);

            bool cancelledAtEnd = false;

            if (!isMonkey)
            {
                if (CanTransferUnattended)
                {
                    LogOk("TransferToQueue request");

                    // queueName is passed as-is, including null or empty; no check is made on it
                    // here.
                    AgentManager.TransferToQueue(queueName, "");

                    DisableAbilities();

                    lastTransferToQueueTime = DateTime.Now;
                }
                else
                {
                    cancelledAtEnd = true;
                    LogOk("TransferToQueue request cancelled. (CanTransferUnattended = false).");
                }
            }
            else
            {
                LogOk($"TransferToQueue request spam protection. Less than {monkeyMilliseconds.TotalMilliseconds} milliseconds have elapsed since last TransferToQueue request ({DateTime.Now.Subtract(lastTransferToQueueTime).Milliseconds} milliseconds)");
            }

            if (cancelledAtEnd)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Moves a specific chat channel to another agent. The channel must be non-null and a chat,
        /// and the agent must be non-null with at least one of its three chat kinds enabled. Unlike
        /// TransferToAgent, there is no CanTransferUnattended check. The chat's own ZyTag is sent
        /// so that exactly that conversation moves.
        /// </summary>
        public void TransferChatToAgent(Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.AgentData agent, Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data.ChannelData chat)
        {
            TimeSpan monkeyMilliseconds = new TimeSpan(0, 0, 0, 1);
            var isMonkey = IsMonkey(lastTransferChatToAgentTime, monkeyMilliseconds);

            bool cancelledAtEnd = false;

            if (!isMonkey)
            {
                if (chat is { })
                {
                    if (chat.IsChat)
                    {
                        if (agent is { })
                        {
                            // One enabled chat kind is enough. An agent with all three flags off
                            // is refused even though the id would be valid for a voice transfer.
                            if (agent.LyncChatEnabled || agent.XmppChatEnabled || agent.CustomChatEnabled)
                            {
                                // Logged with the same text as TransferToAgent, so log lines alone
                                // do not tell the two apart.
                                LogOk("TransferToAgent request");
                                AgentManager.TransferToAgent(agent.AgentId, chat.ZyTag);
                                DisableAbilities();
                                // Stamped only after a successful request, so refused attempts do
                                // not start the one-second window.
                                lastTransferChatToAgentTime = DateTime.Now;
                            }
                            else
                            {
                                cancelledAtEnd = true;
                                LogOk("TransferChatToAgent request cancelled. Selected agent is not chat enabled.");
                            }
                        }
                        else
                        {
                            cancelledAtEnd = true;
                            LogOk("TransferChatToAgent request cancelled. Invalid agent provided.");
                        }
                    }
                    else
                    {
                        cancelledAtEnd = true;
                        LogOk("TransferChatToAgent request cancelled. Channel provided is not a chat.");
                    }
                }
                else
                {
                    cancelledAtEnd = true;
                    LogOk("TransferChatToAgent request cancelled. Invalid channel provided.");
                }
            }
            else
            {
                LogOk($"TransferChatToAgent request spam protection. Less than {monkeyMilliseconds.TotalMilliseconds} milliseconds have elapsed since last TransferChatToAgent request ({DateTime.Now.Subtract(lastTransferChatToAgentTime).Milliseconds} milliseconds)");
            }

            if (cancelledAtEnd)
            {
                AgentManager.PushLastState();
            }
        }
    }
}
