/*
 * Turns user requests for chat, DTMF, callback, dialout, mail, recording and capability actions
 * into AgentManager calls, and answers queue and channel lookups from Atlas. Each action method
 * follows the same pattern. IsMonkey is checked against that action's own last-call timestamp and
 * a cooldown, and a true result only writes a log line. Otherwise the method checks the matching
 * Can… flag where there is one. On success it sends the request, calls DisableAbilities and stamps
 * the timestamp. On refusal it calls AgentManager.PushLastState instead. Channel history and
 * channel info requests made before the data exists are parked per channel tag in concurrent
 * dictionaries of delegate queues and drained by the matching Push method.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events;

using StateMachine.StateMachineEvents;
using StateMachine.ReasonCodes;
using StateMachine.StateMachineHelpers;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;

namespace StateMachine
{
    public partial class StateMachine : INotifyPropertyChanged, ITargetSetter
    {
        /// <summary>
        /// Attempt to close active chat. A chat close confirmation window will be presented first.
        /// </summary>
        /// <param name="chat">Channel to attempt to close</param>
        public void CloseChat(ChannelData chat)
        {
            // The four-argument TimeSpan constructor is days, hours, minutes, seconds, so this
            // cooldown is one second.
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);
            // Set only on the refusal paths (null or non-chat channel). The throttled path leaves
            // it false, so PushLastState is never called for a throttled request.
            bool pushState = false;

            // IsMonkey gets the time of the last successful close and the cooldown. When it
            // returns true nothing is sent and only a log line is written.
            if (!IsMonkey(lastCloseChat, eventSpamCooldown))
            {
                if (chat != null)
                {
                    // A non-null channel must also be a chat; otherwise the close is refused and
                    // the last state is pushed back.
                    if (chat.IsChat)
                    {
                        LogOk($"Close chat with ZyTag: {chat.ZyTag} and ChannelId: {chat.ChannelId}");
                        // The request goes out by the channel's ZyTag. The timestamp is stamped
                        // only after sending, so refused attempts never start a cooldown.
                        AgentManager.CloseChat(chat.ZyTag);
                        DisableAbilities();
                        lastCloseChat = DateTime.Now;
                    }
                    else
                    {
                        pushState = true;

                        LogOk("Close chat request cancelled. Channel provided is not a chat.");
                    }
                }
                else
                {
                    pushState = true;

                    LogOk("Close chat request cancelled. Channel provided is invalid");
                }
            }
            else
            {
                LogOk($"CloseChat request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last CloseChat request ({DateTime.Now.Subtract(lastCloseChat).Milliseconds} milliseconds)");
            }

            if (pushState)
            {
                // Runs once, after every branch, so each refusal path only has to set the flag.
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Attempt to dial DTMF tone.
        /// </summary>
        /// <param name="digits">Dtmf digits to dial.</param>
        public void SendDtmf(string digits)
        {
            // The five-argument TimeSpan constructor adds milliseconds, so DTMF digits may be sent
            // at most about every 30 ms, much tighter than the one-second cooldown used elsewhere.
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 0, 30);
            bool pushState = false;

            if (!IsMonkey(lastDtmfTime, eventSpamCooldown))
            {
                // CanDtmf gates sending. When it is false the request is dropped and the last
                // state is pushed so the caller can resync.
                if (CanDtmf)
                {
                    LogOk("Dtmf request. Digits: " + digits);
                    // Unlike most actions here, the timestamp is stamped before the request is
                    // sent. DisableAbilities is not called, so digits can keep being entered.
                    this.lastDtmfTime = DateTime.Now;
                    AgentManager.Dtmf(digits);
                }
                else
                {
                    pushState = true;

                    LogOk($"Dtmf request cancelled. Digits: {digits}. CanDtmf = false");
                }
            }
            else
            {
                LogOk($"SendDtmf request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last SendDtmf request ({DateTime.Now.Subtract(lastDtmfTime).Milliseconds} milliseconds)");
            }

            if (pushState)
            {
                AgentManager.PushLastState();
            }
        }



        /// <summary>
        /// Has no Can… flag check and no refusal path, so PushLastState is never called. Throttling
        /// is the only thing that can stop the note being sent.
        /// </summary>
        public void SetNote(string zytag, List<ChannelNote> notes)
        {
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);

            if (!IsMonkey(lastSetNote, eventSpamCooldown))
            {
                LogOk($"Set note on channel with ZyTag: {zytag}");
                // The whole notes list is handed over with the channel tag in one call.
                AgentManager.SetChannelNote(zytag, notes);
                DisableAbilities();
                lastSetNote = DateTime.Now;
            }
            else
            {
                LogOk($"SetNote request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last SetNote request ({DateTime.Now.Subtract(lastSetNote).Milliseconds} milliseconds)");
            }
        }


        /// <summary>
        /// Attempt to accept offer.
        /// </summary>
        /// <param name="zytag">ZyTag of offered call</param>
        public void CallbackAccept(string zytag)
        {
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);
            bool pushState = false;

            if (!IsMonkey(lastCallbackAcceptTime, eventSpamCooldown))
            {
                // Accepting requires CanAnswer. A refusal does not update lastCallbackAcceptTime,
                // so an immediate retry is not throttled.
                if (CanAnswer)
                {
                    LogOk("CallbackAccept channel with ZyTag: " + zytag);
                    AgentManager.CallbackAccept(zytag);
                    DisableAbilities();
                    lastCallbackAcceptTime = DateTime.Now;
                }
                else
                {
                    pushState = true;

                    LogOk($"CallbackAccept cancelled. CanAnswer = false");
                }
            }
            else
            {
                LogOk($"CallbackAccept request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last CallbackAccept request ({DateTime.Now.Subtract(lastCallbackAcceptTime).Milliseconds} milliseconds)");
            }

            if (pushState)
            {
                AgentManager.PushLastState();
            }
        }


        /// <summary>
        /// The callback to listen to is resolved in order: the accepted callback channel first,
        /// then an offered callback channel that is answered on the spot, then the last accepted
        /// callback channel when HasAcceptedCallback is set. If none of these resolves, the request
        /// is refused and the last state is pushed.
        /// </summary>
        public void CallbackListen()
        {
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);
            bool pushState = false;

            if (!IsMonkey(lastCallbackListenTime, eventSpamCooldown))
            {
                if (CanCallbackListen)
                {
                    //En del existerande skins triggar CallbackListen-event innan kanalen accepteras. Därav behov av denna hantering
                    if (AcceptedCallbackChannel == null)
                    {
                        // With no accepted callback yet, an offered channel is used only if it
                        // exists and is a callback.
                        ChannelData offeredChannel = Atlas.GetOfferedChannel();
                        if (offeredChannel is not null && offeredChannel.IsCallback)
                        {
                            // Answer is expected to set AcceptedCallbackChannel. It is re-checked
                            // right after, and if it is still null the listen is refused.
                            Answer();
                            if (AcceptedCallbackChannel != null)
                            {
                                // PendingMessagePlaying is set before the listen request is sent.
                                // CallbackListenEnd is the method here that clears it.
                                ExtendedState.PendingMessagePlaying = true;
                                AgentManager.CallbackListen(AcceptedCallbackChannel?.ZyTag ?? "");
                                DisableAbilities();
                                lastCallbackListenTime = System.DateTime.Now;

                                // PerformedAction is raised with "CallbackListen" only on the
                                // paths that actually sent a listen request, never on refusal or
                                // throttling.
                                PerformedAction?.Invoke(this, new PerformedActionEventArgs("CallbackListen"));
                            }
                            else
                            {
                                pushState = true;

                                LogOk("Callback message listen cancelled, couldn't resolve callback channel");
                            }
                        }
                        else if (HasAcceptedCallback && lastAcceptedCallbackChannel is not null)
                        {
                            ExtendedState.PendingMessagePlaying = true;
                            AgentManager.CallbackListen(lastAcceptedCallbackChannel?.ZyTag ?? "");
                            DisableAbilities();
                            lastCallbackListenTime = System.DateTime.Now;

                            PerformedAction?.Invoke(this, new PerformedActionEventArgs("CallbackListen"));
                        }
                        else
                        {
                            pushState = true;

                            LogOk("Callback message listen cancelled, couldn't resolve callback channel");
                        }
                    }
                    else
                    {
                        // The common path: a callback has already been accepted, so its tag is
                        // used directly without answering anything.
                        LogOk($"Callback message listen to callback channel with ZyTag: {AcceptedCallbackChannel?.ZyTag}");
                        ExtendedState.PendingMessagePlaying = true;
                        AgentManager.CallbackListen(AcceptedCallbackChannel?.ZyTag ?? "");
                        DisableAbilities();
                        lastCallbackListenTime = System.DateTime.Now;

                        PerformedAction?.Invoke(this, new PerformedActionEventArgs("CallbackListen"));
                    }
                }
                else
                {
                    pushState = true;

                    LogOk($"CallbackListen request cancelled. (CanCallbackListen = false).");
                }
            }
            else
            {
                LogOk($"CallbackListen request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last CallbackListen request ({DateTime.Now.Subtract(lastCallbackListenTime).Milliseconds} milliseconds)");
            }

            if (pushState)
            {
                AgentManager.PushLastState();
            }
        }


        /// <summary>
        /// End current callback message playback
        /// </summary>
        public void CallbackListenEnd()
        {
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);
            bool pushState = false;

            if (!IsMonkey(lastCallbackListenEndTime, eventSpamCooldown))
            {
                // CanCallbackListenEnd gates ending playback. A refusal leaves
                // PendingMessagePlaying unchanged and pushes the last state.
                if (CanCallbackListenEnd)
                {
                    // Cleared before the end request is sent, mirroring CallbackListen, which sets
                    // it before its listen request.
                    ExtendedState.PendingMessagePlaying = false;

                    LogOk($"Callback message listen end.");
                    AgentManager.CallbackListenEnd();
                    DisableAbilities();
                    lastCallbackListenEndTime = System.DateTime.Now;
                }
                else
                {
                    pushState = true;

                    LogOk($"CallbackListenEnd request cancelled. CanCallbackListenEnd = false");
                }
            }
            else
            {
                LogOk($"CallbackListenEnd request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last CallbackListenEnd request ({DateTime.Now.Subtract(lastCallbackListenEndTime).Milliseconds} milliseconds)");
            }

            if (pushState)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Finish an callback. Will prompt reason codes if any are available.
        /// </summary>
        public void FinishCallback()
        {
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);
            bool pushState = false;

            if (!IsMonkey(lastCallbackFinishTime, eventSpamCooldown))
            {
                // Channel resolution works like CallbackListen: accepted callback, else an offered
                // callback answered now, else the last accepted callback. Instead of sending a
                // finish request, this only calls DisableAbilities and queues reason codes for the
                // resolved channel.
                if (CanFinishCallback)
                {
                    if (AcceptedCallbackChannel == null)
                    {
                        var offeredChannel = Atlas.GetOfferedChannel();
                        if (offeredChannel is not null && offeredChannel.IsCallback)
                        {
                            // Answering first makes the offered channel the accepted one. The log
                            // and reason codes below still read from offeredChannel.
                            Answer();
                            if (AcceptedCallbackChannel  != null)
                            {
                                LogOk($"FinishCallback with channel ZyTag: {offeredChannel.ZyTag}");
                                DisableAbilities();
                                // The reason-code category comes from the channel direction. An
                                // outgoing channel gets Callback codes and any other gets Message
                                // codes, filtered by the channel's QueueId.
                                QueueReasonCodes(offeredChannel.IsOutgoing ? ReasonCodeControl.ReasonCodeFor.Callback : ReasonCodeControl.ReasonCodeFor.Message, queueId: offeredChannel.QueueId);
                            }
                            else
                            {
                                pushState = true;

                                LogOk("FinishCallback request cancelled. No callback channel resolved");
                            }
                        }
                        else if (HasAcceptedCallback && lastAcceptedCallbackChannel is not null)
                        {
                            // Fallback when nothing is offered or accepted but a callback was
                            // accepted earlier. That earlier channel's direction and queue pick
                            // the reason codes.
                            LogOk($"FinishCallback with channel ZyTag: {lastAcceptedCallbackChannel.ZyTag}");
                            DisableAbilities();
                            QueueReasonCodes(lastAcceptedCallbackChannel.IsOutgoing ? ReasonCodeControl.ReasonCodeFor.Callback : ReasonCodeControl.ReasonCodeFor.Message, queueId: lastAcceptedCallbackChannel.QueueId);
                        }
                        else
                        {
                            pushState = true;

                            LogOk("FinishCallback request cancelled. No callback channel resolved");
                        }
                    }
                    else
                    {
                        // Normal path: the accepted callback channel decides the reason-code
                        // category and queue.
                        LogOk($"FinishCallback with channel ZyTag: {AcceptedCallbackChannel.ZyTag}");
                        DisableAbilities();
                        QueueReasonCodes(AcceptedCallbackChannel.IsOutgoing ? ReasonCodeControl.ReasonCodeFor.Callback : ReasonCodeControl.ReasonCodeFor.Message, queueId: AcceptedCallbackChannel.QueueId);
                    }
                }
                else
                {
                    pushState = true;

                    LogOk($"FinishCallback request cancelled. (CanFinishCallback = false).");
                }
            }
            else
            {
                LogOk($"FinishCallback request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last FinishCallback request ({DateTime.Now.Subtract(lastCallbackFinishTime).Milliseconds} milliseconds)");
            }
            if (pushState)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Attempt to postpone offer.
        /// </summary>
        /// <param name="zytag">ZyTag of offered call</param>
        /// <param name="reason">Reason to why we need to postpone</param>
        /// <param name="nextcallback">Reschedule callback in this amount of time</param>
        public void Postpone(string zytag, ChannelResult reason, TimeSpan nextcallback)
        {
            // Postpone has no Can… gate, so the only way a request is not sent is throttling.
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);

            if (!IsMonkey(lastPostponeTime, eventSpamCooldown))
            {
                LogOk($"Postponing channel with ZyTag: {zytag}, ChannelResult: {reason}, PostPone by: {nextcallback.Seconds} seconds");

                // The owner argument depends on the accepted callback. When that channel has
                // IsSecretary set, OwnAgentDn is passed as owner. In every other case, including
                // no accepted channel, an empty owner is passed. This applies whatever zytag is
                // being postponed.
                if (AcceptedCallbackChannel != null && AcceptedCallbackChannel.IsSecretary)
                {
                    LogOk($"Postpone channel detected to be a dialout, setting owner of postpone channel to: {OwnAgentDn}");

                    AgentManager.Postpone(zytag, reason, nextcallback, OwnAgentDn);
                }
                else
                {
                    AgentManager.Postpone(zytag, reason, nextcallback, "");
                }

                // Both owner branches share the same follow-up: abilities disabled and the
                // postpone timestamp stamped.
                DisableAbilities();
                lastPostponeTime = DateTime.Now;
            }
            else
            {
                LogOk($"Postpone request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last Postpone request ({DateTime.Now.Subtract(lastPostponeTime).Milliseconds} milliseconds)");
            }
        }

        /// <summary>
        /// Attempt to resolve offered call.
        /// </summary>
        /// <param name="zytag">ZyTag of offered call</param>
        /// <param name="result">Result of offered call</param>
        public void Resolved(string zytag, ChannelResult result)
        {
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);

            // Throttled separately from ChannelResolved, which has its own timestamp, so one does
            // not block the other.
            if (!IsMonkey(lastResolvedTime, eventSpamCooldown))
            {
                LogOk($"Resolve channel with ZyTag: {zytag}, ChannelResult: {result}");
                AgentManager.Resolved(zytag, result);
                DisableAbilities();
                lastResolvedTime = DateTime.Now;
            }
            else
            {
                LogOk($"Resolved request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last Resolved request ({DateTime.Now.Subtract(lastResolvedTime).Milliseconds} milliseconds)");
            }
        }

        /// <summary>
        /// Like Resolved, but it also forwards a free-text reason alongside the ChannelResult.
        /// </summary>
        public void ChannelResolved(string zytag, string reason, ChannelResult result)
        {
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);

            if (!IsMonkey(lastChannelResolvedTime, eventSpamCooldown))
            {
                // The "Reason: …" part of the log line is included only for a non-null, non-empty
                // reason.
                LogOk($"Resolve channel with ZyTag: {zytag}, {(!String.IsNullOrEmpty(reason) ? "Reason: " + reason : "")}, ChannelResult: {result}");
                AgentManager.ChannelResolved(zytag, reason, result);
                DisableAbilities();
                lastChannelResolvedTime = DateTime.Now;
            }
            else
            {
                LogOk($"ChannelResolved request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last ChannelResolved request ({DateTime.Now.Subtract(lastChannelResolvedTime).Milliseconds} milliseconds)");
            }
        }


        /// <summary>
        /// Create dialout
        /// </summary>
        public void SecretaryDialout(string number, string queue, string callTime, string displayName, string agentDn, string note)
        {
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);
            bool pushState = false;

            if (!IsMonkey(lastSecretaryDialoutTime, eventSpamCooldown))
            {
                // CanCreateDialout gates creation. All six fields are logged and forwarded
                // unchanged, with no validation here.
                if (CanCreateDialout)
                {
                    LogOk("SecretaryDialout request. Number: " + number + ", Queue: " + queue + ", CallTime: " + callTime + ", DisplayName: " + displayName + ", AgentDn: " + agentDn + ", DialoutNote: " + note);

                    AgentManager.SecretaryDialout(number, queue, callTime, displayName, agentDn, note);
                    DisableAbilities();
                    lastSecretaryDialoutTime = DateTime.Now;
                }
                else
                {
                    pushState = true;

                    LogOk($"SecretaryDialout request cancelled. CanCreateDialout = false");
                }
            }
            else
            {
                LogOk($"SecretaryDialout request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last SecretaryDialout request ({DateTime.Now.Subtract(lastSecretaryDialoutTime).Milliseconds} milliseconds)");
            }

            if (pushState)
            {
                AgentManager.PushLastState();
            }
        }


        /// <summary>
        /// Removed dialout.
        /// </summary>
        /// <param name="zytag">ZyTag of offered dialout call</param>
        public void DialoutRemove(string zytag)
        {
            TimeSpan EventSpamCooldown = new TimeSpan(0, 0, 0, 1);

            // Single-tag removal uses lastDialoutRemoveTime. The bulk overload below uses its own
            // timestamp, so the two overloads never throttle each other.
            if (!IsMonkey(lastDialoutRemoveTime, EventSpamCooldown))
            {
                LogOk("Remove Dialout with ZyTag: " + zytag);

                AgentManager.DialoutRemove(zytag);
                DisableAbilities();

                lastDialoutRemoveTime = DateTime.Now;
            }
            else
            {
                LogOk($"DialoutRemove request spam protection. Less than {EventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last DialoutRemove request ({DateTime.Now.Subtract(lastDialoutRemoveTime).Milliseconds} milliseconds)");
            }
        }

        /// <summary>
        /// Removed dialouts.
        /// </summary>
        /// <param name="zytags">List of ZyTag of offered dialout call</param>
        public void DialoutRemove(List<string> zytags)
        {
            TimeSpan EventSpamCooldown = new TimeSpan(0, 0, 0, 1);

            // Bulk removal is throttled as one request, however many tags the list holds.
            if (!IsMonkey(lastBulkDialoutRemoveTime, EventSpamCooldown))
            {
                // zytags is joined into the log line before anything is sent, so the list must not
                // be null.
                LogOk("Bulk Remove Dialout with ZyTags: " + String.Join(", ", zytags.ToArray()));

                // The whole list is forwarded in a single call rather than one call per tag.
                AgentManager.DialoutRemove(zytags);
                DisableAbilities();

                lastBulkDialoutRemoveTime = DateTime.Now;
            }
            else
            {
                LogOk($"DialoutRemove request spam protection. Less than {EventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last DialoutRemove request ({DateTime.Now.Subtract(lastBulkDialoutRemoveTime).Milliseconds} milliseconds)");
            }
        }




        /// <summary>
        /// Mark mail as a spam
        /// </summary>
        /// <param name="zytag">ZyTag of offered spam mail</param>
        public void MailMarkAsSpam(string zytag, string reason)
        {
            TimeSpan EventSpamCooldown = new TimeSpan(0, 0, 0, 1);

            if (!IsMonkey(lastMarkAsSpamTime, EventSpamCooldown))
            {
                LogOk("Mark Email as spam with ZyTag: " + zytag);

                // The reason is passed through but only the tag is logged.
                AgentManager.MarkAsSpam(zytag, reason);
                DisableAbilities();

                lastMarkAsSpamTime = DateTime.Now;
            }
            else
            {
                LogOk($"MailMarkAsSpam request spam protection. Less than {EventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last MailMarkAsSpam request ({DateTime.Now.Subtract(lastMarkAsSpamTime).Milliseconds} milliseconds)");
            }
        }

        /// <summary>
        /// Attempt to postpone mail.
        /// </summary>
        /// <param name="zytag">ZyTag of offered mail</param>
        /// <param name="reschedule">TimeSpan to postpone</param>
        /// <param name="result">Result of postponed mail</param>
        public void MailPostpone(string zytag, TimeSpan reschedule, ChannelResult result)
        {
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);

            // Nothing is logged before sending on this path. A throttled call is the only one that
            // leaves a log line.
            if (!IsMonkey(lastMailPostponeTime, eventSpamCooldown))
            {
                // The postpone is carried out through MailAdd with the reschedule span and result,
                // not through the Postpone call used for callbacks.
                AgentManager.MailAdd(zytag, reschedule, result);
                DisableAbilities();
                lastMailPostponeTime = DateTime.Now;
            }
            else
            {
                LogOk($"MailPostpone request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last MailPostpone request ({DateTime.Now.Subtract(lastMailPostponeTime).Milliseconds} milliseconds)");
            }
        }

        /// <summary>
        /// Attempt to transfer mail to queue.
        /// </summary>
        /// <param name="zytag">ZyTag to transfer</param>
        /// <param name="queue">Queue Id to transfer to</param>
        public void MailQueueTransfer(string zytag, string queue)
        {
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);

            if (!IsMonkey(lastMailQueueTransferTime, eventSpamCooldown))
            {
                LogOk("Mail transfer to queue. Queue: " + queue + ", ZyTag: " + zytag);
                AgentManager.MailQueueTransfer(zytag, queue);
                DisableAbilities();
                lastMailQueueTransferTime = DateTime.Now;
            }
            else
            {
                LogOk($"MailQueueTransfer request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last MailQueueTransfer request ({DateTime.Now.Subtract(lastMailQueueTransferTime).Milliseconds} milliseconds)");
            }
        }

        public void MailAgentTransfer(int agentId, string zytag)
        {
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);
            bool pushState = false;

            if (!IsMonkey(lastMailAgentTransferTime, eventSpamCooldown))
            {
                // Transfer to an agent requires CanTransferMailToAgent. A refusal pushes the last
                // state instead of sending.
                if (CanTransferMailToAgent)
                {
                    LogOk($"Mail transfer to agent. AgentId: {agentId}, ZyTag: {zytag}");
                    // The agent id comes first in the AgentManager call, the reverse of this
                    // method's parameter order.
                    AgentManager.TransferToAgent(agentId, zytag);
                    DisableAbilities();
                    lastMailAgentTransferTime = DateTime.Now;
                }
                else
                {
                    pushState = true;
                    
                    LogOk($"MailAgentTransfer aborted. CanTransferMailToAgent = false, Agent currently not handling mail.");
                }
            }
            else
            {
                LogOk($"MailAgentTransfer request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last MailAgentTransfer request ({DateTime.Now.Subtract(lastMailAgentTransferTime).Milliseconds} milliseconds)");
            }

            if (pushState)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Adding Call Recording MediaStreaming as a reason to prevent a state change while recording a call
        /// </summary>
        public void CallRecordingStarted()
        {
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);

            // Each recording flag change has its own timestamp, so a start followed quickly by an
            // end is not throttled. Two starts within a second are, and the second leaves
            // IsRecording and the busy flag untouched.
            if (!IsMonkey(lastCallRecordingStartedTime, eventSpamCooldown))
            {
                LogOk("Set client busy. Call Recording");
                // The local IsRecording flag is set before the client-busy request goes out, with
                // CallRecording as the busy reason.
                IsRecording = true;
                AgentManager.SetClientBusy(ClientBusyReason.CallRecording, true);
                DisableAbilities();
                lastCallRecordingStartedTime = DateTime.Now;
            }
            else
            {
                LogOk($"CallRecordingStarted request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last CallRecordingStarted request ({DateTime.Now.Subtract(lastCallRecordingStartedTime).Milliseconds} milliseconds)");
            }
        }

        /// <summary>
        /// Removing Call Recording MediaStreaming as reason to prevent a state change while recording a call
        /// </summary>
        public void CallRecordingEnded()
        {
            TimeSpan eventSpamCooldown = new TimeSpan(0, 0, 0, 1);

            if (!IsMonkey(lastCallRecordingEndedTime, eventSpamCooldown))
            {
                LogOk("Set client idle. Call Recording ended.");
                // Clears IsRecording and withdraws the CallRecording busy reason with false. This
                // is the counterpart of CallRecordingStarted.
                IsRecording = false;
                AgentManager.SetClientBusy(ClientBusyReason.CallRecording, false);
                DisableAbilities();
                lastCallRecordingEndedTime = DateTime.Now;
            }
            else
            {
                LogOk($"CallRecordingEnded request spam protection. Less than {eventSpamCooldown.TotalMilliseconds} milliseconds have elapsed since last CallRecordingEnded request ({DateTime.Now.Subtract(lastCallRecordingEndedTime).Milliseconds} milliseconds)");
            }
        }

        /// <summary>
        /// Set selected reason codes as autoselected in the reason code control
        /// </summary>
        /// <param name="zytag">ZyTag to being selected</param>
        public void SetReasonCodes(string zytag, List<string> reasonCodes)
        {

            // Reason codes are forwarded only while logged in. Otherwise the call does nothing: no
            // log, no PushLastState. It is not throttled.
            if (ExtendedState.LoggedIn)
            {
                AgentManager.SetQueueReasonCodes(reasonCodes);
            }
        }



        /// <summary>
        /// The three capability setters share one shape. They add or remove one ClientFeatures flag
        /// and resend the whole feature list together with login state, ProfileId, work state and
        /// distribution mode. The Contains checks keep the list free of duplicates and skip the
        /// server call when nothing would change.
        /// </summary>
        public void SetLyncChatCapability(bool enabled)
        {
            if (enabled)
            {
                // Enabling when the flag is already present only logs, so repeated enable calls
                // send nothing.
                if (!ClientFeatures.Contains(Agent.ClientFeatures.LyncChat))
                {
                    LogOk("Setting LyncChat capability as enabled");

                    ClientFeatures.Add(Agent.ClientFeatures.LyncChat);
                    // The full updated list is sent, not just the changed flag, so the other
                    // capabilities are re-announced with it.
                    AgentManager.SetClientFeatures(ExtendedState.LoggedIn, ProfileId, ExtendedState.AgentWorkState, ExtendedState.DistributionMode, ClientFeatures);
                }
                else
                {
                    LogOk($"Setting LyncChat capability enabled request cancelled, already enabled.");
                }
            }
            else
            {
                // Disabling a flag that is absent only logs. This keeps Remove and the resend from
                // running for no change.
                if (ClientFeatures.Contains(Agent.ClientFeatures.LyncChat))
                {
                    LogOk("Setting LyncChat capability as disabled");

                    ClientFeatures.Remove(Agent.ClientFeatures.LyncChat);
                    AgentManager.SetClientFeatures(ExtendedState.LoggedIn, ProfileId, ExtendedState.AgentWorkState, ExtendedState.DistributionMode, ClientFeatures);
                }
                else
                {
                    LogOk($"Setting LyncChat capability disabled request cancelled, already disabled.");
                }
            }
        }

        public void SetXmppChatCapability(bool enabled)
        {
            if (enabled)
            {
                // Same add-once guard as the LyncChat setter, applied to the XmppChat flag.
                if (!ClientFeatures.Contains(Agent.ClientFeatures.XmppChat))
                {
                    LogOk("Setting XmppChat capability");

                    ClientFeatures.Add(Agent.ClientFeatures.XmppChat);
                    AgentManager.SetClientFeatures(ExtendedState.LoggedIn, ProfileId, ExtendedState.AgentWorkState, ExtendedState.DistributionMode, ClientFeatures);
                }
                else
                {
                    LogOk($"Setting XmppChat capability enabled request cancelled, already enabled.");
                }
            }
            else
            {
                if (ClientFeatures.Contains(Agent.ClientFeatures.XmppChat))
                {
                    LogOk("Setting XmppChat capability as disabled");

                    ClientFeatures.Remove(Agent.ClientFeatures.XmppChat);
                    // Resends all current features after removing XmppChat, along with the current
                    // session fields read from ExtendedState.
                    AgentManager.SetClientFeatures(ExtendedState.LoggedIn, ProfileId, ExtendedState.AgentWorkState, ExtendedState.DistributionMode, ClientFeatures);
                }
                else
                {
                    LogOk($"Setting XmppChat capability disabled request cancelled, already disabled.");
                }
            }
        }

        public void SetCustomChatCapability(bool enabled)
        {
            if (enabled)
            {
                // Same add-once guard, for the CustomChat flag.
                if (!ClientFeatures.Contains(Agent.ClientFeatures.CustomChat))
                {
                    LogOk("Setting CustomChat capability");

                    ClientFeatures.Add(Agent.ClientFeatures.CustomChat);
                    AgentManager.SetClientFeatures(ExtendedState.LoggedIn, ProfileId, ExtendedState.AgentWorkState, ExtendedState.DistributionMode, ClientFeatures);
                }
                else
                {
                    LogOk($"Setting CustomChat capability enabled request cancelled, already enabled.");
                }
            }
            else
            {
                if (ClientFeatures.Contains(Agent.ClientFeatures.CustomChat))
                {
                    LogOk("Setting CustomChat capability as disabled");

                    ClientFeatures.Remove(Agent.ClientFeatures.CustomChat);
                    // Resends the reduced feature list after removing CustomChat.
                    AgentManager.SetClientFeatures(ExtendedState.LoggedIn, ProfileId, ExtendedState.AgentWorkState, ExtendedState.DistributionMode, ClientFeatures);
                }
                else
                {
                    LogOk($"Setting CustomChat capability disabled request cancelled, already disabled.");
                }
            }
        }

        public List<ChannelData> ChannelsInTransfer()
        {
            var allChannels = Atlas.GetAllChannels();
            // Filters every channel Atlas knows to those in Transfer state and returns them as a
            // new list. An empty list means none are in transfer.
            return allChannels.Where(x => x.State == ChannelState.Transfer).ToList();
        }

        public List<QueueChannelData> GetQueueChannels(string queueId)
        {
            // An unknown queue id gives an empty list rather than null. This overload hands back
            // whatever queueData.Channels returns for a known queue.
            if (Atlas.GetQueueById(queueId, out QueueData queueData))
            {
                return queueData.Channels;
            }
            return new List<QueueChannelData>();
        }

        /// <summary>
        /// Unlike the overload above, the channels are copied into a new List. The bool tells an
        /// unknown queue (false, empty list) apart from a known queue that has no channels (true,
        /// empty list).
        /// </summary>
        public bool GetQueueChannels(string queueId, out List<QueueChannelData> queueChannels)
        {
            if (Atlas.GetQueueById(queueId, out QueueData queueData))
            {
                queueChannels = new List<QueueChannelData>(queueData.Channels);
                return true;
            }
            queueChannels = new List<QueueChannelData>();
            return false;
        }

        public void ChannelInfoPush(string zytag, ChannelInformation channelInfo)
        {
            // TryRemove takes the waiting queue out of the dictionary before draining it, so each
            // parked delegate for this tag runs exactly once. A push for a tag with nothing
            // waiting is ignored.
            if (PendingChannelInfoQueues.TryRemove(zytag, out var pendingDelegates))
            {
                while (pendingDelegates.Any())
                {
                    var pendingDelegate = pendingDelegates.Dequeue();
                    // Every waiting delegate receives the same channelInfo with false as its first
                    // argument.
                    pendingDelegate(false, channelInfo);
                }
            }
        }

        /// <summary>
        /// Serves history straight from Atlas when it is already there. Otherwise the caller's
        /// delegate is parked and the fetch is started only by the first request for that tag.
        /// Later requests for the same tag just join the queue. A null channel is ignored and the
        /// delegate is never called.
        /// </summary>
        public void GetChannelHistory(ChannelData channel, ChannelHistoryDelegate channelHistoryDelegate)
        {
            if (channel != null)
            {
                if (Atlas.GetChannelHistory(channel.ZyTag, out var channelHistory))
                {
                    channelHistoryDelegate(channelHistory);
                }
                else
                {
                    if (!PendingChannelHistoryQueues.ContainsKey(channel.ZyTag))
                    {
                        var channelHistoryQueue = new Queue<ChannelHistoryDelegate>();
                        channelHistoryQueue.Enqueue(channelHistoryDelegate);

                        // The update function replaces any queue that appeared for the tag since
                        // the ContainsKey check with this new one.
                        PendingChannelHistoryQueues.AddOrUpdate(channel.ZyTag, channelHistoryQueue, (key, value) => channelHistoryQueue);

                        // ChannelHistoryPush is registered as the completion callback. It drains
                        // the queue built here.
                        AgentManager.GetChannelHistory(channel, new PendingChannelHistoryDelegate(ChannelHistoryPush));
                    }
                    else
                    {
                        // Later requests join the pending queue. If the entry has already been
                        // removed by a push by then, this delegate is not queued.
                        if (PendingChannelHistoryQueues.TryGetValue(channel.ZyTag, out var queue))
                        {
                            queue.Enqueue(channelHistoryDelegate);
                        }
                    }
                }
            }
        }

        public void ChannelHistoryPush(string zytag, List<ChannelHistory> channelHistory)
        {
            // Removing the entry first means a history request arriving during or after this drain
            // starts a fresh queue and, if Atlas does not have the history yet, a new fetch.
            if (PendingChannelHistoryQueues.TryRemove(zytag, out var pendingDelegates))
            {
                while (pendingDelegates.Any())
                {
                    var pendingDelegate = pendingDelegates.Dequeue();
                    // Each waiting delegate gets the same history list, in the order the requests
                    // were queued.
                    pendingDelegate(channelHistory);
                }
            }
        }

        public int GetChannelsCount(string queueId)
        {
            // Returns the queue's ChannelCount, or 0 for an unknown queue id. So 0 does not tell
            // an unknown queue apart from an empty one.
            if (Atlas.GetQueueById(queueId, out QueueData queueData))
            {
                return queueData.ChannelCount;
            }

            return 0;
        }
        public bool GetQueueAgentsByQueueId(string queueId, out List<QueueAgentData> queueAgents)
        {
            // Passes straight through to Atlas. The bool result and the out list are whatever
            // Atlas returns.
            return Atlas.GetQueueAgentsFromQueueId(queueId, out queueAgents);
        }

        public List<Subscription> GetQueueSubscriptions(string queueId)
        {
            return Atlas.GetQueueSubscriptions(queueId);
        }

        public int GetQueueUserSubscriptionsCount(string queueId)
        {
            // Returns the queue's AgentCount, with 0 for an unknown queue id.
            if (Atlas.GetQueueById(queueId, out QueueData queueData))
            {
                return queueData.AgentCount;
            }

            return 0;
        }
    }
}
