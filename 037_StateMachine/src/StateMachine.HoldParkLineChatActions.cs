/*
 * Turns agent requests for chat transfer, voicemail transfer, hold, park, withdraw, camp, callback
 * redirect, toggle, spy, chat and line control into AgentManager calls. Each method first asks
 * IsMonkey about its own last-request timestamp and a threshold, and when IsMonkey returns true
 * the request is dropped and only logged. Otherwise, where the method has checks, it validates
 * Can* flags, targets and channels, and then makes the AgentManager call, calls DisableAbilities
 * and stamps a timestamp. Several methods also store the channel ZyTag or spy mode in a Pending
 * field of ExtendedState before sending, and some raise BeforeAction or PerformedAction. A failed
 * check sets cancelled, and the shared tail then calls AgentManager.PushLastState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using System.Windows;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using StateMachine.StateMachineHelpers;
using System.Windows.Threading;
using System.Xml.Serialization;
using System.ComponentModel;
using StateMachine.StateMachineEvents;

namespace StateMachine
{
    public partial class StateMachine : INotifyPropertyChanged, ITargetSetter
    {
        #region Action Methods

        /// <summary>
        /// Sends a chat to a queue. The channel must be non-null and a chat, and the queue must be
        /// non-null and a chat queue. The checks run in that order, so the first one that fails
        /// decides the logged reason. Every failure sets cancelled, so PushLastState runs at the
        /// end, while a request IsMonkey rejects only logs.
        /// </summary>
        public void TransferChatToQueue(QueueData queue, ChannelData chat)
        {
            // TimeSpan(days, hours, minutes, seconds) gives one second, so the throttle log
            // reports a threshold of 1000 milliseconds.
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            var cancelled = false;

            // The timestamp is written only after a request is actually sent, so rejected attempts
            // do not restart the one-second window.
            if (!IsMonkey(this.lastTransferChatToQueueTime, spamThreshold))
            {
                if (null != chat)
                {
                    if (chat.IsChat)
                    {
                        if (null != queue)
                        {
                            if (queue.IsChatQueue)
                            {
                                LogOk("TransferChatToQueue request");
                                // The queue Id and the chat's ZyTag are the only data passed.
                                // DisableAbilities follows at once, before any reply to the
                                // transfer.
                                AgentManager.TransferToQueue(queue.Id, chat.ZyTag);
                                DisableAbilities();
                                this.lastTransferChatToQueueTime = DateTime.Now;
                            }
                            else
                            {
                                // Only chat queues accept this transfer, so a voice or other queue
                                // cancels the request.
                                cancelled = true;
                                LogOk("TransferChatToQueue request cancelled. Selected queue is not a chat queue");
                            }
                        }
                        else
                        {
                            cancelled = true;
                            LogOk("TransferChatToQueue request cancelled. Invalid queue provided.");
                        }
                    }
                    else
                    {
                        cancelled = true;
                        LogOk("TransferChatToQueue request cancelled. Provided channel is not a chat.");
                    }
                }
                else
                {
                    cancelled = true;
                    LogOk("TransferChatToQueue request cancelled. Invalid channel provided.");
                }
            }
            else
            {
                // cancelled stays false on the throttled path, so PushLastState is not called for
                // a request that was only throttled.
                LogOk(string.Format(
                    "TransferChatToQueue request spam protection. Less than {0} milliseconds have elapsed since last TransferChatToQueue request ({1} milliseconds)",
                    spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastTransferChatToQueueTime).Milliseconds));
            }

            if (cancelled)
            {
                // Reached only when a check rejected the request, never after a request has gone
                // to AgentManager.
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Sends the active voice call to a user's voicemail with the given statusType. The
        /// destination must be a User target with a non-null User. Its Dn is passed, or an empty
        /// string when Dn is null, together with the ZyTag of the channel to transfer.
        /// </summary>
        public void TransferToVoicemail(StatusType statusType)
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1); 
            var cancelled = false;

            // CanTransferToVoicemail is the only gate before the destination checks. Throttled
            // requests skip every check and leave cancelled false.
            if (!IsMonkey(this.lastTransferToVoicemail, spamThreshold))
            {
                //CanTransferToVoicemail also indicates we are handling a voice call
                if (CanTransferToVoicemail)
                {
                    // Agent, Queue and any other target type fail here and log the same message as
                    // a User target whose User is null.
                    if (DestinationTarget!=null && DestinationTarget.Type == TargetType.User)
                    {
                        var destinationUser = DestinationTarget.User;
                        if (null != destinationUser)
                        {
                            ChannelData callback = null;
                            // A ChannelTarget picked by the agent is used as it is, with no voice
                            // or state check. Only without one does the code search the active
                            // channels.
                            if (null != ChannelTarget)
                            {
                                callback = ChannelTarget;
                                LogOk("TransferToVoicemail channel resolved. Selected by agent. ZyTag: " + callback.ZyTag);
                            }
                            else
                            {
                                // Falls back to the first active channel that is voice and in
                                // Talking state. When none matches, callback stays null and the
                                // request is cancelled below.
                                callback = this.Atlas.GetActiveChannels().FirstOrDefault(x => x.IsVoice && x.InState(ChannelState.Talking));
                                if (null != callback)
                                {
                                    LogOk("TransferToVoicemail channel resolved. ZyTag: " + callback.ZyTag);
                                }
                            }
                            
                            if (null != callback)
                            {
                                LogOk("TransferToVoicemail request. ZyTag: " + callback.ZyTag);
                                // The null-coalescing gives an empty Dn for a user without one,
                                // rather than passing null.
                                AgentManager.TransferToVoicemail(destinationUser.Dn ?? "", statusType, callback.ZyTag);
                                DisableAbilities();
                                // The timestamp is set only on this sent path, so each of the
                                // cancel branches below leaves the throttle window untouched.
                                this.lastTransferToVoicemail = DateTime.Now;
                            }
                            else
                            {
                                cancelled = true;
                                LogOk("TransferToVoicemail request cancelled. Couldn't resolve a channel to transfer.");
                            }
                        }
                        else
                        {
                            cancelled = true;
                            LogOk("TransferToVoicemail request cancelled. Couldn't resolve a destination");
                        }
                    }
                    else
                    {
                        cancelled = true;
                        LogOk("TransferToVoicemail request cancelled. Couldn't resolve a destination");
                    }
                }
                else
                {
                    cancelled = true;
                    LogOk("TransferToVoicemail request cancelled. (CanTransferToVoicemail = false).");
                }
            }
            else
            {
                LogOk(string.Format("TransferToVoicemail request spam protection. Less than {0} milliseconds have elapsed since last TransferToVoicemail request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastTransferToVoicemail).Milliseconds));
            }

            if (cancelled)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Puts the current talking call on hold. CanHold must be true and CurrentTalkingCall must
        /// resolve. Its ZyTag is stored as PendingHold and passed to AgentManager.Hold, and then
        /// PerformedAction reports "Hold" with an empty argument.
        /// </summary>
        public void Hold()
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            var cancelled = false;

            if (!IsMonkey(this.lastHoldTime, spamThreshold))
            {
                if (CanHold)
                {
                    // CurrentTalkingCall can be null even when CanHold is true, and that case
                    // takes the cancel branch below.
                    var holdee = CurrentTalkingCall;
                    if (holdee != null)
                    {
                        LogOk("Hold request");
                        // Set before AgentManager.Hold is called, so PendingHold already holds the
                        // tag when the request is sent.
                        ExtendedState.PendingHold = holdee.ZyTag;
                        AgentManager.Hold(holdee.ZyTag);
                        DisableAbilities();
                        this.lastHoldTime = DateTime.Now;

                        // Raised only after a request was sent. The null-conditional call skips it
                        // when no handler is attached.
                        PerformedAction?.Invoke(this, new PerformedActionEventArgs("Hold", ""));
                    }
                    else
                    {
                        cancelled = true;
                        LogOk("Hold request cancelled. Can't resolve talking channel");
                    }
                }
                else
                {
                    // A false CanHold cancels without looking at any channel.
                    cancelled = true;
                    LogOk("Hold request cancelled. (CanHold = false).");
                }
            }
            else
            {
                LogOk(string.Format("Hold request spam protection. Less than {0} milliseconds have elapsed since last Hold request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastHoldTime).Milliseconds));
            }

            if (cancelled)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Takes the current held call off hold. It works like Hold, but uses CanResume,
        /// CurrentHeldCall and PendingResume, and it reports "Resume" through PerformedAction.
        /// </summary>
        public void ResumeHold()
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            var cancelled = false;

            if (!IsMonkey(this.lastResumeHoldTime, spamThreshold))
            {
                if (CanResume)
                {
                    // CurrentHeldCall picks the channel, so with several held calls the choice is
                    // whatever that property returns.
                    var heldChannel = CurrentHeldCall;
                    if (heldChannel != null)
                    {
                        LogOk("Resume request");
                        // The held channel's tag is recorded before AgentManager.ResumeHold
                        // receives the same tag.
                        ExtendedState.PendingResume = heldChannel.ZyTag;
                        AgentManager.ResumeHold(heldChannel.ZyTag);
                        DisableAbilities();
                        this.lastResumeHoldTime = DateTime.Now;

                        PerformedAction?.Invoke(this, new PerformedActionEventArgs("Resume", ""));
                    }
                    else
                    {
                        cancelled = true;
                        LogOk("ResumeHold request cancelled. Can't resolve held channel");
                    }
                }
                else
                {
                    cancelled = true;
                    LogOk("ResumeHold request cancelled. (CanResume = false)");
                }
            }
            else
            {
                LogOk(string.Format("ResumeHold request spam protection. Less than {0} milliseconds have elapsed since last ResumeHold request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastResumeHoldTime).Milliseconds));
            }

            if (cancelled)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Parks the current talking call once CanPark passes and CurrentTalkingCall resolves.
        /// BeforeAction is raised with "Park" after those checks and before anything is recorded or
        /// sent.
        /// </summary>
        public void Park()
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            var cancelled = false;

            if (!IsMonkey(this.lastParkTime, spamThreshold))
            {
                if (CanPark)
                {
                    // The talking call is needed only for its ZyTag, because AgentManager.Park
                    // takes no channel argument.
                    var parked = CurrentTalkingCall;
                    if (parked != null)
                    {
                        LogOk("Park request");

                        var beforeActionArgs = new BeforeActionEventArgs("Park");
                        // The event args object is not read after the invoke, so a handler cannot
                        // change or stop the park from here.
                        BeforeAction?.Invoke(this, beforeActionArgs);
                        
                        // PendingPark is the only link in this method between the park request and
                        // the talking call's ZyTag.
                        ExtendedState.PendingPark = parked.ZyTag;
                        AgentManager.Park();
                        DisableAbilities();
                        this.lastParkTime = DateTime.Now;
                    }
                    else
                    {
                        cancelled = true;
                        LogOk("Park request cancelled. Can't resolve talking channel");
                    }
                }
                else
                {
                    cancelled = true;
                    LogOk("Park request cancelled. (CanPark = false).");
                }
            }
            else
            {
                LogOk(string.Format("Park request spam protection. Less than {0} milliseconds have elapsed since last Park request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastParkTime).Milliseconds));
            }

            if (cancelled)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Withdraws a call that is transferring or camped by answering it. CanWithdraw must be
        /// true. A channel is resolved from ChannelTarget or by search, and the request is sent as
        /// AgentManager.Answer on that channel's tag.
        /// </summary>
        public void Withdraw()
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            var cancelled = false;

            if (!IsMonkey(this.lastWithdraw, spamThreshold))
            {
                //withdraw availability is decided by the use case object at Availability object level
                if (CanWithdraw)
                {
                    //Withdraw 
                    ChannelData channel = null;
                    // A ChannelTarget picked by the agent is kept only if it is in Transferring or
                    // Camped state. Otherwise the code falls back to the same search used when
                    // there is no target.
                    if (this.ChannelTarget != null)
                    {
                        channel = this.ChannelTarget;
                        if (channel.InState(ChannelState.Transferring) || channel.InState(ChannelState.Camped))
                        {
                            LogOk("Withdraw channel resolved. Selected by agent. ZyTag: " + channel.ZyTag);
                        }
                        else
                        {
                            LogOk("Channel target invalid withdraw channel. Trying to resolve");
                            // Searches GetAllChannels, not GetActiveChannels, and takes the first
                            // channel in Transferring or Camped state. When none matches, channel
                            // becomes null and the request is cancelled below.
                            channel = this.Atlas.GetAllChannels().FirstOrDefault(x => x.InState(ChannelState.Transferring) || x.InState(ChannelState.Camped));

                            if (null != channel)
                                LogOk(string.Format("Withdraw channel resolved ({0}). ZyTag: {1}", channel.State, channel.ZyTag));
                        }
                    }
                    else
                    {
                        channel = this.Atlas.GetAllChannels().FirstOrDefault(x => x.InState(ChannelState.Transferring) || x.InState(ChannelState.Camped));

                        if (null != channel)
                            LogOk("Withdraw channel resolved. ZyTag: " + channel.ZyTag);
                    }

                    if (null != channel)
                    {
                        // An empty string stands in for a null ZyTag in the log, in
                        // PendingWithdraw and in the Answer call.
                        string zytag = channel.ZyTag ?? "";
                        // Transferring and Camped take identical steps: record PendingWithdraw,
                        // Answer, DisableAbilities, report "Answer" with the tag, and stamp
                        // lastAnswerTime.
                        switch (channel.State)
                        {
                            case ChannelState.Transferring:
                                LogOk("Withdraw request on Tranferring channel with zytag: " + zytag);
                                ExtendedState.PendingWithdraw = zytag;
                                AgentManager.Answer(zytag);
                                DisableAbilities();
                                this.PerformedAction?.Invoke(this, new PerformedActionEventArgs("Answer", zytag));
                                this.lastAnswerTime = DateTime.Now;
                                break;
                            case ChannelState.Camped:
                                LogOk("Withdraw request on Camped channel with zytag: " + zytag);
                                ExtendedState.PendingWithdraw = zytag;
                                AgentManager.Answer(zytag);
                                DisableAbilities();
                                this.PerformedAction?.Invoke(this, new PerformedActionEventArgs("Answer", zytag));
                                this.lastAnswerTime = DateTime.Now;
                                break;
                            // Reached when the resolved channel's State is neither Transferring
                            // nor Camped at the moment of the switch. In that case nothing is sent
                            // and the request is cancelled.
                            default:
                                cancelled = true;
                                LogOk(string.Format("Withdraw request Cancelled. Channel with zytag: {0} not in withdrawable state: {1}", zytag, channel?.State ?? ChannelState.Invalid));
                                break;
                        }
                    }
                    else
                    {
                        cancelled = true;
                        LogOk("Withdraw request Cancelled. Couldn't resolve channel to withdraw.");
                    }
                }
                else
                {
                    // CanWithdraw false cancels before any channel lookup.
                    cancelled = true;
                    LogOk("Withdraw request Cancelled. (CanWithdraw = false).");
                }
            }
            else
            {
                LogOk(string.Format("Withdraw request spam protection. Less than {0} milliseconds have elapsed since last Park request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastWithdraw).Milliseconds));
            }

            if (cancelled)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Retrieves a parked call once CanRetrieve passes. A set ChannelTarget must be in Parked
        /// state and is cleared afterwards. Without a target, the first Parked entry of Channels is
        /// used. PerformedAction reports "Resume" after each sent request.
        /// </summary>
        public void ResumePark()
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            var cancelled = false;

            if (!IsMonkey(this.lastResumeParkTime, spamThreshold))
            {
                if (CanRetrieve)
                {
                    if (null != ChannelTarget)
                    {
                        // The == true comparison turns the nullable result of the null-conditional
                        // call into a plain bool.
                        if (ChannelTarget?.InState(ChannelState.Parked)==true)
                        {
                            LogOk("ResumePark request, ChannelTarget zytag: " + (ChannelTarget?.ZyTag));
                            // PendingRetrieve is set before AgentManager.ResumePark receives the
                            // same tag.
                            ExtendedState.PendingRetrieve = ChannelTarget.ZyTag;
                            AgentManager.ResumePark(ChannelTarget?.ZyTag ?? "");
                            DisableAbilities();
                            this.lastResumeParkTime = DateTime.Now;
                            this.PerformedAction?.Invoke(this, new PerformedActionEventArgs("Resume", ""));
                        }
                        else
                        {
                            LogOk(string.Format("ResumePark request cancelled. ChannelTarget in invalid state: {0}", ChannelTarget?.State));
                            cancelled = true;
                        }
                        // ChannelTarget is cleared on both the sent and the rejected path, so the
                        // next ResumePark without a new selection falls back to the Channels
                        // search.
                        ChannelTarget = null;
                    }
                    else
                    {
                        // This fallback reads Channels, not Atlas, and takes the first channel in
                        // Parked state.
                        var parkedCall = Channels.FirstOrDefault(x => x.InState(ChannelState.Parked));
                        if (parkedCall != null)
                        {
                            LogOk("ResumePark request. Channel resolved to zytag: " + parkedCall.ZyTag);
                            ExtendedState.PendingRetrieve = parkedCall.ZyTag;
                            AgentManager.ResumePark(parkedCall.ZyTag);
                            DisableAbilities();
                            this.lastResumeParkTime = DateTime.Now;
                            this.PerformedAction?.Invoke(this, new PerformedActionEventArgs("Resume", ""));
                        }
                        else
                        {
                            LogOk("ResumePark request cancelled. Unable to resolve a parked channel.");
                            cancelled = true;
                        }
                    }
                }
                else
                {
                    LogOk("ResumePark request cancelled. CanRetrieve = false");
                    cancelled = true;
                }
            }
            else
            {
                LogOk(string.Format("ResumePark request spam protection. Less than {0} milliseconds have elapsed since last ResumePark request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastResumeParkTime).Milliseconds));
                // Unlike most actions here, a throttled ResumePark also counts as cancelled, so
                // PushLastState runs on this path too.
                cancelled = true;
            }

            if (cancelled)
            {
                AgentManager.PushLastState();
            }
        }
        
        /// <summary>
        /// Starts spying on the call with the given zytag in the given mode. There are no Can* or
        /// channel checks and no cancel path, and a throttled call just logs. The mode is stored as
        /// PendingSpyMode before AgentManager.LinkSpy, and PerformedAction then reports
        /// "CallbackListen".
        /// </summary>
        public void LinkSpy(string zytag, SpyMode mode)
        {
            // Three seconds, so the throttle log reports 3000 milliseconds. That is three times
            // the window most actions here use.
            var spamThreshold = new TimeSpan(0, 0, 0, 3);

            if (!IsMonkey(this.lastLinkSpyTime, spamThreshold))
            {
                // Logs the requested mode, not the current ExtendedState.SpyMode.
                LogOk(string.Format("LinkSpy request. Pending SpyMode: {0}", mode));
                ExtendedState.PendingSpyMode = mode;
                AgentManager.LinkSpy(zytag, mode);
                DisableAbilities();
                // Like the other actions, this stores the current time, so the next LinkSpy is
                // checked against this request.
                this.lastLinkSpyTime = DateTime.Now;
                this.PerformedAction?.Invoke(this, new PerformedActionEventArgs("CallbackListen", ""));
            }
            else
            {
                LogOk(string.Format("LinkSpy request spam protection. Less than {0} milliseconds have elapsed since last LinkSpy request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastLinkSpyTime).Milliseconds));
            }
        }

        /// <summary>
        /// Changes the spy mode on a call, throttled at 500 milliseconds. There are no other
        /// checks. A throttled call pushes the last state straight away instead of going through a
        /// cancelled flag.
        /// </summary>
        public void SetSpyMode(string zytag, SpyMode mode)
        {
            // TimeSpan(days, hours, minutes, seconds, milliseconds) gives 500 ms, half the
            // one-second window of most actions.
            var spamThreshold = new TimeSpan(0, 0, 0, 0, 500);

            if (!IsMonkey(this.lastSetSpyModeTime, spamThreshold))
            {
                // Logs the current ExtendedState.SpyMode, read before PendingSpyMode is set to the
                // requested mode on the next line.
                LogOk(string.Format("SetSpyMode request. Pending SpyMode: {0}", ExtendedState.SpyMode));
                ExtendedState.PendingSpyMode = mode;
                AgentManager.SetSpyMode(zytag, mode);
                DisableAbilities();
                this.lastSetSpyModeTime = DateTime.Now;
            }
            else
            {
                LogOk(string.Format("SetSpyMode request spam protection. Less than {0} milliseconds have elapsed since last SetSpyMode request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastSetSpyModeTime).Milliseconds));
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Camps the talking voice call on an agent or a user. BeforeAction is raised with "Camp"
        /// as soon as CanCamp passes. That is before DestinationTarget and the channel are checked,
        /// so it fires even for requests cancelled afterwards.
        /// </summary>
        public void Camp()
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            var cancelled = false;

            if (!IsMonkey(this.lastCampTime, spamThreshold))
            {
                if (CanCamp)
                {
                    var beforeActionArgs = new BeforeActionEventArgs("Camp");
                    BeforeAction?.Invoke(this, beforeActionArgs);
                    
                    if (DestinationTarget != null)
                    {
                        ChannelData channel = null;
                        if (null != ChannelTarget)
                        {
                            channel = ChannelTarget;
                            // A selected ChannelTarget must be a voice channel in Talking state.
                            // Otherwise the same search as with no target runs, taking the first
                            // active voice channel in Talking state.
                            if (channel.IsVoice & channel.InState(ChannelState.Talking))
                            {
                                LogOk("Camp channel resolved. Selected by agent. ZyTag: " + channel.ZyTag);
                            }
                            else
                            {
                                LogOk("Invalid channel target for Camp request. Trying to resolve...");
                                channel = this.Atlas.GetActiveChannels().FirstOrDefault(x => x.IsVoice && x.InState(ChannelState.Talking));
                                if (null != channel)
                                {
                                    LogOk("Camp channel resolved. ZyTag: " + channel.ZyTag);
                                }
                            }
                        }
                        else
                        {
                            //See if active consult or inbound/internal channel is already resolved
                            channel = this.Atlas.GetActiveChannels().FirstOrDefault(x => x.IsVoice && x.InState(ChannelState.Talking));
                            if (null != channel)
                            {
                                LogOk("Camp channel resolved. ZyTag: " + channel.ZyTag);
                            }
                        }

                        if (null != channel)
                        {
                            // Agent destinations camp with StatusType.AgentDesktop. User
                            // destinations pass the user's own SelectedColumnType. Any other type,
                            // such as Queue, cancels.
                            switch (DestinationTarget.Type)
                            {
                                case TargetType.Agent:
                                    var agent = DestinationTarget.Agent;
                                    if (null != agent)
                                    {
                                        LogOk("Camp request. Camping on agent: " + agent.Dn);
                                        // Both the Agent and User cases store the channel tag as
                                        // PendingCamp before AgentManager.Camp receives it with
                                        // the destination Dn.
                                        ExtendedState.PendingCamp = channel.ZyTag;
                                        AgentManager.Camp(agent.Dn, StatusType.AgentDesktop, channel.ZyTag);
                                        DisableAbilities();
                                        this.lastCampTime = DateTime.Now;
                                    }
                                    break;

                                case TargetType.User:
                                    var destUser = DestinationTarget.User;
                                    if (null != destUser)
                                    {
                                        LogOk(string.Format("Camp request. Camping on user: {0}, device type: {1}, zytag: {2}", destUser.Dn, destUser.SelectedColumnType, channel.ZyTag));
                                        ExtendedState.PendingCamp = channel.ZyTag;
                                        AgentManager.Camp(destUser.Dn, destUser.SelectedColumnType, channel.ZyTag);
                                        DisableAbilities();
                                        this.lastCampTime = DateTime.Now;
                                    }
                                    break;

                                default:
                                    cancelled = true;
                                    // The log names the rejected destination type, so a Queue or
                                    // other target appears in the log by its enum value.
                                    LogOk(string.Format("Camp request cancelled. Cannot camp to destination type: {0}", DestinationTarget.Type));
                                    break;
                            }
                        }
                        else
                        {
                            cancelled = true;
                            LogOk("Camp request cancelled. No channel target resolved");
                        }
                    }
                    else
                    {
                        cancelled = true;
                        LogOk("Camp request cancelled. Target destination invalid");
                    }
                }
                else
                {
                    cancelled = true;
                    LogOk("Camp request cancelled. (CanCamp = false).");
                }
            }
            else
            {
                LogOk(string.Format("Camp request spam protection. Less than {0} milliseconds have elapsed since last Camp request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastCampTime).Milliseconds));
            }

            if (cancelled)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Redirects a callback to an agent by AgentId or to a queue by Id. An empty string is
        /// passed as the second argument in both cases. BeforeAction reports "Transfer" once
        /// CanRedirectCallback passes and before the destination is resolved.
        /// </summary>
        public void CallbackRedirect()
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            var cancelled = false;

            if (!IsMonkey(this.lastRedirectTime, spamThreshold))
            {
                if (CanRedirectCallback)
                {
                    LogOk("Callback redirect request");

                    var beforeActionArgs = new BeforeActionEventArgs("Transfer");
                    BeforeAction?.Invoke(this, beforeActionArgs);

                    // The switch reads DestinationTarget.Type directly. The Agent and Queue cases
                    // check only the nested Agent or Queue object for null.
                    switch (DestinationTarget.Type)
                    {
                        case TargetType.Agent:
                            var destination = DestinationTarget.Agent;
                            if (null != destination)
                            {
                                LogOk(string.Format("CallbackRedirect destination resolved to Agent. Agent: {0}, Id: {1}", destination.Name, destination.AgentId));
                                AgentManager.TransferToAgent(destination.AgentId, "");
                            }
                            else
                            {
                                cancelled = true;
                                LogOk("CallbackRedirect cancelled. Agent destination invalid!");
                            }
                            break;
                        case TargetType.Queue:
                            var destinationQueue = DestinationTarget.Queue;
                            if (null != destinationQueue)
                            {
                                LogOk("CallbackRedirect destination resolved to Queue. QueueName: " + destinationQueue.Name + ", Id: " + destinationQueue.Id);
                                AgentManager.TransferToQueue(destinationQueue.Id, "");
                            }
                            else
                            {
                                cancelled = true;
                                LogOk("CallbackRedirect cancelled. Queue destination invalid!");
                            }
                            break;
                        default:
                            cancelled = true;
                            LogOk(string.Format("CallbackRedirect cancelled. Cannot resolve valid destination. Current destination type: {0}", DestinationTarget.Type));
                            break;
                    }
                    // These two steps run after the switch on every branch, including the
                    // cancelled ones. So a rejected destination still disables abilities and
                    // starts the one-second window before PushLastState runs below.
                    DisableAbilities();
                    this.lastRedirectTime = DateTime.Now;
                }
                else
                {
                    cancelled = true;
                    LogOk("CallbackRedirect cancelled. CanRedirectCallback = False");
                }
            }
            else
            {
                LogOk(string.Format("CallbackRedirect request spam protection. Less than {0} milliseconds have elapsed since last Redirect request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastRedirectTime).Milliseconds));
            }

            if (cancelled)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Switches between calls through AgentManager.Toggle, which takes no argument.
        /// CurrentTalkingCall is used only to require that a talking call exists and to record its
        /// tag as PendingToggle.
        /// </summary>
        public void Toggle()
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            var cancelled = false;

            if (!IsMonkey(this.lastToggleTime, spamThreshold))
            {
                if (CanToggle)
                {
                    var toggleFromChannel = CurrentTalkingCall;
                    if (null != toggleFromChannel)
                    {
                        LogOk("Toggle request");
                        ExtendedState.PendingToggle = toggleFromChannel.ZyTag;
                        AgentManager.Toggle();
                        DisableAbilities();
                        this.lastToggleTime = DateTime.Now;

                        // PerformedAction reports "Toggle" with an empty argument, only after the
                        // request was sent.
                        PerformedAction?.Invoke(this, new PerformedActionEventArgs("Toggle", ""));
                    }
                    else
                    {
                        cancelled = true;
                        LogOk("Toggle request cancelled. No talking channel");
                    }
                }
                else
                {
                    cancelled = true;
                    LogOk("Toggle request cancelled. CanToggle = false");
                }
            }
            else
            {
                LogOk(string.Format("Toggle request spam protection. Less than {0} milliseconds have elapsed since last Toggle request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastToggleTime).Milliseconds));
            }

            if (cancelled)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// Answers a chat channel by its ZyTag once it is non-null and a chat. It has no Can* flag
        /// check. Only Xmpp chats raise PerformedAction, with "XmppAnswer" and the tag.
        /// </summary>
        public void AnswerChat(ChannelData chat)
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1); 
            var cancelled = false;

            if (!IsMonkey(this.lastAnswerChatTime, spamThreshold))
            {
                if (chat!=null)
                {
                    if (chat.IsChat)
                    {
                        LogOk("AnswerChat request");
                        // Chats are answered with the same AgentManager.Answer call that Withdraw
                        // uses for voice channels.
                        AgentManager.Answer(chat.ZyTag);
                        DisableAbilities();
                        this.lastAnswerChatTime = DateTime.Now;

                        // Other chat types are answered the same way but raise no event.
                        if (chat.Type == ChannelType.Xmpp)
                        {
                            this.PerformedAction?.Invoke(this, new PerformedActionEventArgs("XmppAnswer", chat.ZyTag));
                        }
                    }
                    else
                    {
                        cancelled = true;
                        LogOk("AnswerChat request cancelled. Channel provided is not a chat");
                    }
                }
                else
                {
                    cancelled = true;
                    LogOk("AnswerChat request cancelled. Channel provided invalid");
                }
            }
            else
            {
                LogOk(string.Format("AnswerChat request spam protection. Less than {0} milliseconds have elapsed since last Toggle request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastAnswerChatTime).Milliseconds));
            }

            if (cancelled)
            {
                AgentManager.PushLastState();
            }
        }

        /// <summary>
        /// OpenlineEnable, OpenLineDisable, ActiveLineOpen and ActiveLineClose share one shape: a
        /// one-second throttle on their own timestamp, then an argument-less AgentManager call and
        /// DisableAbilities. They have no checks and no cancel path, so PushLastState is never
        /// called from them.
        /// </summary>
        public void OpenlineEnable()
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            if (!IsMonkey(this.lastOpenlineEnableTime, spamThreshold))
            {
                LogOk("OpenlineEnable request");
                // Sent without any channel or state check. Validity is left to AgentManager and
                // the state that follows.
                AgentManager.OpenLineEnable();
                DisableAbilities();
                this.lastOpenlineEnableTime = DateTime.Now;
            }
            else
            {
                LogOk(string.Format("OpenlineEnable request spam protection. Less than {0} milliseconds have elapsed since last Toggle request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastOpenlineEnableTime).Milliseconds));
            }
        }

        /// <summary>
        /// Same shape as OpenlineEnable, with its own timestamp, so enabling and then disabling
        /// within a second is not throttled.
        /// </summary>
        public void OpenLineDisable()
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            if (!IsMonkey(this.lastOpenLineDisableTime, spamThreshold))
            {
                LogOk("OpenLineDisable request");
                AgentManager.OpenLineDisable();
                DisableAbilities();
                this.lastOpenLineDisableTime = DateTime.Now;
            }
            else
            {
                LogOk(string.Format("OpenLineDisable request spam protection. Less than {0} milliseconds have elapsed since last Toggle request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastOpenLineDisableTime).Milliseconds));
            }
        }

        /// <summary>
        /// Same shape as OpenlineEnable. lastActiveLineOpenTime is independent of the open-line
        /// timestamps.
        /// </summary>
        public void ActiveLineOpen()
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            if (!IsMonkey(this.lastActiveLineOpenTime, spamThreshold))
            {
                LogOk("ActiveLineOpen request");
                AgentManager.ActiveLineOpen();
                DisableAbilities();
                this.lastActiveLineOpenTime = DateTime.Now;
            }
            else
            {
                LogOk(string.Format("ActiveLineOpen request spam protection. Less than {0} milliseconds have elapsed since last Toggle request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastActiveLineOpenTime).Milliseconds));
            }
        }

        /// <summary>
        /// Same shape as ActiveLineOpen. It has a separate timestamp, so open and close do not
        /// throttle each other.
        /// </summary>
        public void ActiveLineClose()
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            if (!IsMonkey(this.lastActiveLineCloseTime, spamThreshold))
            {
                LogOk("ActiveLineClose request");
                AgentManager.ActiveLineClose();
                DisableAbilities();
                this.lastActiveLineCloseTime = DateTime.Now;
            }
            else
            {
                LogOk(string.Format("ActiveLineClose request spam protection. Less than {0} milliseconds have elapsed since last Toggle request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastActiveLineCloseTime).Milliseconds));
            }
        }

        /// <summary>
        /// Ends a chat by its ZyTag once the channel is non-null and a chat. The log also records
        /// the ChannelId. Failed checks cancel and push the last state.
        /// </summary>
        public void EndChat(ChannelData chat)
        {
            var spamThreshold = new TimeSpan(0, 0, 0, 1);
            var cancelled = false;
            
            if (!IsMonkey(this.lastEndChat, spamThreshold))
            {
                if (chat!=null)
                {
                    if (chat.IsChat)
                    {
                        LogOk("Ending chat with ZyTag: " + chat.ZyTag + " and ChannelId: " + chat.ChannelId);
                        // AgentManager.End gets only the ZyTag. ChannelId appears only in the log
                        // line above.
                        AgentManager.End(chat.ZyTag);
                        DisableAbilities();
                        this.lastEndChat = DateTime.Now;
                    }
                    else
                    {
                        cancelled = true;
                        LogOk("EndChat request cancelled. Channel provided is not a chat.");
                    }
                }
                else
                {
                    cancelled = true;
                    LogOk("EndChat request cancelled. Channel provided is invalid.");
                }
            }
            else
            {
                LogOk(string.Format("EndChat request spam protection. Less than {0} milliseconds have elapsed since last Toggle request ({1} milliseconds)", spamThreshold.TotalMilliseconds, DateTime.Now.Subtract(this.lastEndChat).Milliseconds));
            }

            // The throttled path leaves cancelled false, so only a null or non-chat channel
            // reaches PushLastState.
            if (cancelled)
            {
                AgentManager.PushLastState();
            }
        }
        #endregion
    }
}
