/*
 * Decides whether the own user should be shown an incoming-call notification, and exposes this
 * StateMachine through several explicit interface views. notification_SendNotification checks the
 * own user's mode, work state and state, and builds a filtered copy of the queue links. It
 * compares that copy with the snapshot from its previous run, kept in the lastvisualizedlist
 * field, and raises OnIncommingcallNotificationBegin or OnIncommingcallNotificationEnd on the
 * static TaskDispatcher. AutomaticNotifyRingOnEnqueuedCheck adds offering or transferring channels
 * in subscribed queues to that copy. The core, connection, call, queue and user-state views all
 * return this same instance, and their members forward calls and event subscriptions to it, so all
 * views share one state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zap = Brivevan.Cs.Lib.Zap;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Device;
using Brivevan.Cs.Lib.Media;
using Brivevan.Cs.Lib.PC;
using Brivevan.Cs.Lib.Port.SerialPortHook;
using Brivevan.Cs.Lib.Switch;
using Brivevan.Cs.Lib.Switch.Voip;
using Brivevan.Cs.Lib.ThirdPartyIntegration;
using Brivevan.Cs.Lib.Windows;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;


namespace Brivevan.Cs.Mod.Switch
{
    //-------------------------------------------------------------------------
    // class StateMachine
    //-------------------------------------------------------------------------
	public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider
	{
        /// <summary>
        /// Tests its conditions in a fixed priority order and raises the matching TaskDispatcher
        /// event. An empty own user, an accepted callback or an accepted mail ends the notification
        /// before the mode is looked at. Auto and Manual modes then take separate paths, and any
        /// other mode ends the notification. The method returns nothing; lastvisualizedlist is the
        /// only state it keeps between runs. Begin is raised once per qualifying channel, so one
        /// run can raise Begin several times, or raise no event at all.
        /// </summary>
        private void notification_SendNotification()
        {
            // The body runs only when Enter returns true; when Enter returns false, the method
            // does nothing and raises neither Begin nor End.
            if (notification_SendNotification_construct.Enter())
            {
                // Because of the using block, the construct's Dispose runs when the block exits,
                // including when an event handler throws, so each successful Enter is followed by
                // a Dispose.
                using (notification_SendNotification_construct)
                {
                    // The own user is read once into a local, and all later checks on its mode,
                    // state and work state use this same object.
                    SwitchUser own = this.OwnUser;
                    if (own.IsEmpty)
                    {
                        // With no own user there is nobody to notify, so End is raised with empty
                        // event args and no queue link is examined.
                        StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                    }
                    else if (this.HasAcceptedCallBack(this.OwnUser))
                    {
                        // An accepted callback on the own user takes priority over every queue and
                        // transfer check below and ends the notification.
                        StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                    }
                    else if (this.HasAcceptedMail())
                    {
                        // An accepted mail ends the notification in the same way, and is checked
                        // before the user's mode is read.
                        StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                    }
                    else if (own.ZapUser.Mode == Zap.UserMode.Auto)
                    {
                        // In Auto mode an incoming transfer channel is handled on its own, and the
                        // queue links are not examined at all while one exists.
                        if (own.HasIncommingTransferChannel)
                        {
                            // While the pending action is Resume or ResumePark, this transfer
                            // branch raises neither Begin nor End, so the current notification
                            // state is left as it is.
                            if (PeekActionState() != StateAction.Resume && PeekActionState() != StateAction.ResumePark)
                            {
                                SwitchChannelEvent.TransferTrying transfertrying;
                                // The TransferTrying block runs only when the transfer channel's
                                // history yields a TransferTrying entry; otherwise only the
                                // callback-offer check below can raise an event.
                                if (own.IncommingTransferChannel.GetLastHistoryAs<SwitchChannelEvent.TransferTrying>(out transfertrying))
                                {
                                    // A transfer in any state other than Announcing starts the
                                    // notification for the transfer channel; an announcing
                                    // transfer ends it instead.
                                    if (transfertrying.State != SwitchChannelEvent.TransferTrying.TransferState.Announcing)
                                    {
                                        Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("notification_SendNotification begin (HasIncommingTransferChannel). own.ZapUser.Mode = {0}, own.State = {1}, PlayWheneverNewCall = {2}", own.ZapUser.Mode, own.State, Config.PlayWheneverNewCall));
                                        StateMachine.TaskDispatcher.OnIncommingcallNotificationBegin(this, new SwitchChannelEventArgs(own.IncommingTransferChannel));
                                    }
                                    else
                                    {
                                        StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                                    }
                                }
                                // This check runs regardless of the TransferTrying result above:
                                // when the transfer channel's last history entry is a
                                // CallbackOfferTrying, Begin is raised for that channel.
                                if (own.IncommingTransferChannel.LastHistoryIs<SwitchChannelEvent.CallbackOfferTrying>())
                                {
                                    Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("notification_SendNotification begin (HasIncommingTransferChannel). own.ZapUser.Mode = {0}, own.State = {1}, PlayWheneverNewCall = {2}", own.ZapUser.Mode, own.State, Config.PlayWheneverNewCall));
                                    StateMachine.TaskDispatcher.OnIncommingcallNotificationBegin(this, new SwitchChannelEventArgs(own.IncommingTransferChannel));
                                }
                            }
                        }
                        else if ((Config.NotifyRingOnEnqueueud || Config.PlayWheneverNewCall) && Config.VisualizeNotifyingChannels)
                        {
                            // This path is reached only when ring-on-enqueue or play-on-new-call
                            // is configured together with VisualizeNotifyingChannels. An Inactive
                            // or InactiveQC work state ends the notification whatever the user's
                            // state is.
                            if (own.WorkState == SwitchUserWorkState.Inactive || own.WorkState == SwitchUserWorkState.InactiveQC)
                            {
                                StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                            }
                            else if (own.State != SwitchUserState.Idle)
                            {
                                // Busy user. The links are copied into a new list, so removing
                                // rejected entries leaves SwitchChannelQueueLinks untouched, and
                                // the copy can later be stored as the snapshot.
                                List<SwitchChannelQueueLink> l = new List<SwitchChannelQueueLink>(this.SwitchChannelQueueLinks);
                                // The i-- after RemoveAt makes the element that shifts into slot i
                                // get tested next. Example: for [A,B] with A rejected, B moves to
                                // index 0; without the decrement the loop would move on to index 1
                                // and B would never be tested.
                                for (int i = 0; i < l.Count; ++i)
                                {
                                    if (!VisualizeQueueLink(l[i]))
                                        l.RemoveAt(i--);
                                }
                                // A busy user gets a Begin only when PlayWheneverNewCall is set
                                // and the state is not Unavailable; in every other case End is
                                // raised below.
                                if (Config.PlayWheneverNewCall && own.State != SwitchUserState.Unavailable)
                                {
                                    // An empty filtered list means nothing is left to show, so the
                                    // notification ends.
                                    if (l.Count == 0) // no more status
                                    {
                                        StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                                    }
                                    else
                                    {
                                        // Begin is raised once for each link absent from the
                                        // previous snapshot, whether or not the list grew.
                                        // Example: previous [A,B], now [A,C]: C is new, so Begin
                                        // is raised for C alone, even though the count stayed at
                                        // 2.
                                        for (int i = 0; i < l.Count; ++i)
                                        {
                                            if (!lastvisualizedlist.Contains(l[i])) // has more status
                                            {
                                                Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("notification_SendNotification begin. own.ZapUser.Mode = {0}, own.State = {1}, PlayWheneverNewCall = {2}", own.ZapUser.Mode, own.State, Config.PlayWheneverNewCall));
                                                StateMachine.TaskDispatcher.OnIncommingcallNotificationBegin(this, new SwitchChannelEventArgs(l[i].SwitchChannel));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                                }
                                // The snapshot is replaced even when End was raised, so the next
                                // run compares against this run's filtered list, not against the
                                // last list that produced a Begin.
                                lastvisualizedlist = l;
                            }
                            else
                            {
                                // Idle user. The links are filtered the same way, and then the
                                // extra links from AutomaticNotifyRingOnEnqueuedCheck are
                                // appended.
                                List<SwitchChannelQueueLink> l = new List<SwitchChannelQueueLink>(this.SwitchChannelQueueLinks);
                                for (int i = 0; i < l.Count; ++i)
                                {
                                    if (!VisualizeQueueLink(l[i]))
                                        l.RemoveAt(i--);
                                }
                                // The appended links bypass VisualizeQueueLink, and nothing stops
                                // one that is already in l from being added a second time.
                                l.AddRange(AutomaticNotifyRingOnEnqueuedCheck()); //Get missed transferr!
                                
                                // There are three outcomes. Without PlayIfMoreCallsInQueue, only a
                                // larger count triggers Begin for the new links. Example: previous
                                // [A], now [A,B]: 2 > 1, so Begin is raised for B. But previous
                                // [A,B], now [C]: 1 is not greater than 2 and the list is not
                                // empty, so no event is raised even though C is new.
                                if (l.Count > lastvisualizedlist.Count && !Config.PlayIfMoreCallsInQueue)
                                {
                                    for (int i = 0; i < l.Count; ++i)
                                    {
                                        if (!lastvisualizedlist.Contains(l[i])) // has more status
                                        {
                                            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("notification_SendNotification begin. own.ZapUser.Mode = {0}, own.State = {1}, PlayWheneverNewCall = {2}", own.ZapUser.Mode, own.State, Config.PlayWheneverNewCall));
                                            StateMachine.TaskDispatcher.OnIncommingcallNotificationBegin(this, new SwitchChannelEventArgs(l[i].SwitchChannel));
                                        }
                                    }
                                }
                                else if (l.Count > 0 && Config.PlayIfMoreCallsInQueue)
                                {
                                    // With PlayIfMoreCallsInQueue, every link, old or new, raises
                                    // Begin on every run. Example: three waiting links raise three
                                    // Begins each time this method runs, even if nothing changed.
                                    for (int i = 0; i < l.Count; ++i)
                                    {
                                        Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("notification_SendNotification begin. own.ZapUser.Mode = {0}, own.State = {1}, PlayIfMoreCallsInQueue = {2}", own.ZapUser.Mode, own.State, Config.PlayIfMoreCallsInQueue));
                                        StateMachine.TaskDispatcher.OnIncommingcallNotificationBegin(this, new SwitchChannelEventArgs(l[i].SwitchChannel));
                                    }
                                }
                                else if (l.Count == 0)
                                {
                                    // This branch is reached when the list is empty, whatever the
                                    // setting; a non-empty list that did not grow raises nothing.
                                    StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                                }
                                // The snapshot is stored even when no event was raised, so a new
                                // link that was skipped because the count did not grow becomes
                                // part of the baseline and is not announced later.
                                lastvisualizedlist = l;

                            }
                        }
                        else
                        {
                            // In Auto mode, without an incoming transfer and without the required
                            // configuration, the notification simply ends.
                            StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                        }
                    }
                    else if (own.ZapUser.Mode == Zap.UserMode.Manual)
                    {
                        // Manual mode follows Auto's queue logic but has no incoming-transfer
                        // branch, and it does not require VisualizeNotifyingChannels before queue
                        // links are examined.
                        if (own.WorkState == SwitchUserWorkState.Inactive || own.WorkState == SwitchUserWorkState.InactiveQC)
                        {
                            StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                        }
                        else if (own.State != SwitchUserState.Idle)
                        {
                            // Busy user in Manual mode. This uses the same filter-and-compare
                            // steps as the Auto busy path, and no extra links from
                            // AutomaticNotifyRingOnEnqueuedCheck are appended here.
                            List<SwitchChannelQueueLink> l = new List<SwitchChannelQueueLink>(this.SwitchChannelQueueLinks);
                            for (int i = 0; i < l.Count; ++i)
                            {
                                if (!VisualizeQueueLink(l[i]))
                                    l.RemoveAt(i--);
                            }

                            // As in Auto mode, PlayWheneverNewCall and a state other than
                            // Unavailable are both required for Begin; otherwise End is raised.
                            if (Config.PlayWheneverNewCall && own.State != SwitchUserState.Unavailable)
                            {
                                if (l.Count == 0) // no more status
                                {
                                    StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                                }
                                else
                                {
                                    for (int i = 0; i < l.Count; ++i)
                                    {
                                        // A link present in the previous snapshot raises nothing
                                        // again, so an unchanged list produces no events on
                                        // repeated runs.
                                        if (!lastvisualizedlist.Contains(l[i]))
                                        {
                                            Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("notification_SendNotification begin. own.ZapUser.Mode = {0}, own.State = {1}, PlayWheneverNewCall = {2}", own.ZapUser.Mode, own.State, Config.PlayWheneverNewCall));
                                            StateMachine.TaskDispatcher.OnIncommingcallNotificationBegin(this, new SwitchChannelEventArgs(l[i].SwitchChannel));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                            }
                            // The snapshot is updated on both outcomes, so the next run detects
                            // new links against this run's list.
                            lastvisualizedlist = l;
                        }
                        else
                        {
                            // Idle user in Manual mode. The links are filtered as before, and
                            // rejected entries are removed with the same index adjustment.
                            List<SwitchChannelQueueLink> l = new List<SwitchChannelQueueLink>(this.SwitchChannelQueueLinks);
                            for (int i = 0; i < l.Count; ++i)
                            {
                                if (!VisualizeQueueLink(l[i]))
                                    l.RemoveAt(i--);
                            }
                            // Unlike the Auto idle path, which always appends, this path appends
                            // the extra links only when VisualizeNotifyingChannels is set;
                            // otherwise only the visualized queue links count.
                            if (Config.VisualizeNotifyingChannels)
                                l.AddRange(AutomaticNotifyRingOnEnqueuedCheck()); //Get missed transferr!

                            // The Begin decision is the same as on the Auto idle path: new links
                            // when the count grew, all links when PlayIfMoreCallsInQueue is set,
                            // and End when the list is empty.
                            if (l.Count > lastvisualizedlist.Count && !Config.PlayIfMoreCallsInQueue)
                            {
                                for (int i = 0; i < l.Count; ++i)
                                {
                                    if (!lastvisualizedlist.Contains(l[i])) // has more status
                                    {
                                        Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("notification_SendNotification begin. own.ZapUser.Mode = {0}, own.State = {1}, PlayWheneverNewCall = {2}", own.ZapUser.Mode, own.State, Config.PlayWheneverNewCall));
                                        StateMachine.TaskDispatcher.OnIncommingcallNotificationBegin(this, new SwitchChannelEventArgs(l[i].SwitchChannel));
                                    }
                                }
                            }
                            else if (l.Count > 0 && Config.PlayIfMoreCallsInQueue)
                            {
                                // Every link raises Begin here, including links already notified
                                // in earlier runs.
                                for (int i = 0; i < l.Count; ++i)
                                {
                                    Brivevan.Cs.Lib.Data.Log.LogOkLowLevel(logId, string.Format("notification_SendNotification begin. own.ZapUser.Mode = {0}, own.State = {1}, PlayIfMoreCallsInQueue = {2}", own.ZapUser.Mode, own.State, Config.PlayIfMoreCallsInQueue));
                                    StateMachine.TaskDispatcher.OnIncommingcallNotificationBegin(this, new SwitchChannelEventArgs(l[i].SwitchChannel));
                                }
                            }
                            else if (l.Count == 0)
                            {
                                // Reached when the filtered list is empty; a non-empty list that
                                // did not grow falls through every branch without an event.
                                StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                            }
                            // Replacing the snapshot here keeps the comparison baseline in step
                            // with what the idle Manual path last saw.
                            lastvisualizedlist = l;
                        }
                    }
                    else
                    {
                        // A user mode other than Auto or Manual never starts a notification.
                        StateMachine.TaskDispatcher.OnIncommingcallNotificationEnd(this, SwitchChannelEventArgs.Empty);
                    }
                }
            }
		}

        /// <summary>
        /// Returns a new list holding at most one queue link per qualifying channel; the list is
        /// empty when no channel qualifies. It reads SwitchChannels and OwnUser and modifies
        /// neither them nor lastvisualizedlist.
        /// </summary>
        private List<SwitchChannelQueueLink> AutomaticNotifyRingOnEnqueuedCheck()
        {
            List<SwitchChannelQueueLink> list = new List<SwitchChannelQueueLink>();
            foreach (var channel in this.SwitchChannels)
            {
                // Chat, Callback, Mail and Social channels are skipped, so only channels of other
                // types can contribute a link.
                if (channel.ZapChannel.ChannelType != Zap.ChannelType.Chat && channel.ZapChannel.ChannelType != Zap.ChannelType.Callback && channel.ZapChannel.ChannelType != Zap.ChannelType.Mail && channel.ZapChannel.ChannelType != Zap.ChannelType.Social)
                {
                    // The flag makes the two rules below exclusive, so a channel matching both
                    // rules still adds its link only once.
                    bool addititon = false;
                    //Is there any elements in the queue that from the last queuelink got missed (queue got an update)
                    if (!addititon && channel.IsOffering && channel.Owner != this.OwnUser)
                    {
                        var last = channel.LastQueueLink;
                        if (this.OwnUser.IsSubscribing(last.SwitchQueue))
                            addititon = true;
                    }
                    //Is there anytransfers in the queue that from the last transfer (queue got an update) got missed
                    SwitchChannelEvent.TransferTrying trying;
                    // Second rule, tried only when the first did not match: the channel's history
                    // yields a TransferTrying entry.
                    if (!addititon && channel.GetLastHistoryAs<SwitchChannelEvent.TransferTrying>(out trying))
                    {
                        switch (trying.TransferType)
                        {
                            // Only attended and unattended transfers count; any other transfer
                            // type falls out of the switch and leaves the flag unset.
                            case Zap.TransferType.Attended:
                            case Zap.TransferType.Unattended:
                                // Transfers whose destination is the own user are excluded; a
                                // transfer to another destination qualifies only if the own user
                                // subscribes to the queue of the channel's last queue link.
                                if (!this.OwnUser.IsDestination(trying.Destination))
                                {
                                    var last = channel.LastQueueLink;
                                    if (this.OwnUser.IsSubscribing(last.SwitchQueue))
                                        addititon = true;
                                }
                                break;
                        }
                    }
                    if (addititon)
                    {
                        // The channel's LastQueueLink is added, which is the same link whose queue
                        // was tested by whichever rule matched.
                        list.Add(channel.LastQueueLink);
                    }
                }
            }

            return list;
        }

		#region IStateMachine Members

        /// <summary>
        /// Each sub-interface property returns this instance, so a caller holding any of these
        /// views works on the same object and state.
        /// </summary>
        ICore IStateMachine.Core
        {
            get { return this; }
        }
        IConnectionManager IStateMachine.ConnectionManager
        {
            get { return this; }
        }
        ICallManager IStateMachine.CallManager
        {
            get { return this; }
        }
        IQueueManager IStateMachine.QueueManager
        {
            get { return this; }
        }
        ISwitchUserStateProvider IStateMachine.SwitchUserStateProvider
        {
            get { return this; }
        }
        /// <summary>
        /// Config and LanguageConfig are the only views here that return something other than this;
        /// they pass through the class's own properties.
        /// </summary>
        IConfig IStateMachine.Config
        {
            get { return this.Config; }
        }
        ILanguageConfig IStateMachine.LanguageConfig
        {
            get { return this.LanguageConfig; }
        }
        /// <summary>
        /// PickEnabled is raised only when enabled is true and at least one handler is attached; a
        /// change to false raises nothing.
        /// </summary>
        public void PickEnableChanged(bool enabled)
        {
            if (enabled && PickEnabled != null)
                this.PickEnabled(this, EventArgs.Empty);
        }

		#endregion

		#region ICore Members

        IStateMachine ICore.StateMachine
        {
            get { return this; }
        }
        /// <summary>
        /// Stores the value in the static GlobalVarContainer closed over the caller's TValue; no
        /// field of this instance is used.
        /// </summary>
        void ICore.SetGlobalVar<TValue>(string identifier, TValue value)
        {
            StateMachine.GlobalVarContainer<TValue>.Set(identifier, value);
        }
        /// <summary>
        /// Returns the container's result flag, and the value is passed back through the out
        /// parameter.
        /// </summary>
        bool ICore.GetGlobalVar<TValue>(string identifier, out TValue value)
        {
            return StateMachine.GlobalVarContainer<TValue>.Get(identifier, out value);
        }
        /// <summary>
        /// The ICore channel callbacks pass their arguments unchanged to the class's own handlers
        /// for added, removed, linked and unlinked channels.
        /// </summary>
        void ICore.OnChannelAdded(SwitchChannel switchchannel)
        {
            this.OnChannelAdded(switchchannel);
        }
        void ICore.OnChannelRemoved(string zytag)
        {
            this.OnChannelRemoved(zytag);
        }
        void ICore.OnChannelLinked(string zytag, Zap.Link link)
        {
            this.OnChannelLinked(zytag, link);
        }
        void ICore.OnChannelUnlinked(string zytag)
        {
            this.OnChannelUnlinked(zytag);
        }
        /// <summary>
        /// The interface form always passes false as the last argument of the class's
        /// OnTransferTrying, so callers through ICore cannot choose that value.
        /// </summary>
        void ICore.OnTransferTrying(SwitchChannel switchchannel, Zap.Destination destination, Zap.TransferType transfertype, SwitchChannelEvent.TransferTrying.TransferState transferstate, int receivinguser)
        {
            this.OnTransferTrying(switchchannel, destination, transfertype, transferstate, receivinguser, false);
        }
        /// <summary>
        /// Success is forwarded with the same destination, transfer type and receiving user that
        /// the caller supplied.
        /// </summary>
        void ICore.OnTransferSuccess(SwitchChannel switchchannel, Zap.Destination destination, Zap.TransferType transfertype, int receivinguser)
        {
            this.OnTransferSuccess(switchchannel, destination, transfertype, receivinguser);
        }

		#endregion

		#region ICallManager Members

        #region property

        /// <summary>
        /// The ICallManager properties read the class's own-user data, so they reflect whatever
        /// OwnUser currently holds.
        /// </summary>
        IStateMachine ICallManager.StateMachine
        {
            get { return this; }
        }
        bool ICallManager.HasOwnUser
        {
            get
            {
                return this.HasOwnUser;
            }
        }
        SwitchUser ICallManager.OwnUser
        {
            get { return this.OwnUser; }
        }
        string ICallManager.OwnUserId
        {
            get { return this.OwnUserId; }
        }
        /// <summary>
        /// Each event accessor adds or removes the handler on the class's own event, so a handler
        /// attached through ICallManager is invoked by the class directly and can be detached
        /// through either the interface or the class.
        /// </summary>
        event SwitchUserEventHandler ICallManager.SwitchUserLinkChanged
        {
            add { this.SwitchUserLinkChanged += value; }
            remove { this.SwitchUserLinkChanged -= value; }
        }
        event SwitchUserEventHandler ICallManager.SwitchUserTransfersChanged
        {
            add { this.SwitchUserTransfersChanged += value; }
            remove { this.SwitchUserTransfersChanged -= value; }
        }
        event SwitchUserEventHandler ICallManager.SwitchUserSpyChanged
        {
            add { this.SwitchUserSpyChanged += value; }
            remove { this.SwitchUserSpyChanged -= value; }
        }
        /// <summary>
        /// These are the events that notification_SendNotification raises indirectly, through
        /// OnIncommingcallNotificationBegin and OnIncommingcallNotificationEnd on the
        /// TaskDispatcher.
        /// </summary>
        event SwitchChannelEventHandler ICallManager.IncommingcallNotificationBegin
        {
            add { this.IncommingcallNotificationBegin += value; }
            remove { this.IncommingcallNotificationBegin -= value; }
        }
        event SwitchChannelEventHandler ICallManager.IncommingcallNotificationEnd
        {
            add { this.IncommingcallNotificationEnd += value; }
            remove { this.IncommingcallNotificationEnd -= value; }
        }
        event CallInformationEventHandler ICallManager.CallInformationRequest
        {
            add { this.CallInformationRequest += value; }
            remove { this.CallInformationRequest -= value; }
        }
        event DestinationEventHandler ICallManager.BeforeDial
        {
            add { this.BeforeDial += value; }
            remove { this.BeforeDial -= value; }
        }
        event CampOnHoldEventHandler ICallManager.BeforeCampOnHold
        {
            add { this.BeforeCampOnHold += value; }
            remove { this.BeforeCampOnHold -= value; }
        }
        event DestinationEventHandler ICallManager.BeforeUnattendedTransfer
        {
            add { this.BeforeUnattendedTransfer += value; }
            remove { this.BeforeUnattendedTransfer -= value; }
        }
        event CancelEventHandler ICallManager.BeforeActionPick
        {
            add { this.BeforeActionPick += value; }
            remove { this.BeforeActionPick -= value; }
        }
        event EventHandler ICallManager.BeforeResume
        {
            add { this.BeforeResume += value; }
            remove { this.BeforeResume -= value; }
        }
        event EventHandler ICallManager.HasAcceptedCallBackChanged
        {
            add { this.HasAcceptedCallBackChanged += value; }
            remove { this.HasAcceptedCallBackChanged -= value; }
        }
        event ChatEventHandler ICallManager.HasAcceptedChatChanged
        {
            add { this.HasAcceptedChatChanged += value; }
            remove { this.HasAcceptedChatChanged -= value; }
        }
        event MailEventHandler ICallManager.HasAcceptedMailChanged
        {
            add { this.HasAcceptedMailChanged += value; }
            remove { this.HasAcceptedMailChanged -= value; }
        }
        event SocialEventHandler ICallManager.HasAcceptedSocialChanged
        {
            add { this.HasAcceptedSocialChanged += value; }
            remove { this.HasAcceptedSocialChanged -= value; }
        }
        event EventHandler ICallManager.CallReasonsUpdated
        {
            add { this.CallReasonsUpdated += value; }
            remove { this.CallReasonsUpdated -= value; }
        }
        /// <summary>
        /// The interface event WaitingForCallRecording is backed by the class event
        /// WaitingforCallRecording, whose name differs in casing.
        /// </summary>
        event EventHandler ICallManager.WaitingForCallRecording
        {
            add { this.WaitingforCallRecording += value; }
            remove { this.WaitingforCallRecording -= value; }
        }
        event EventHandler ICallManager.ContinueDialEvent
        {
            add { this.ContinueDialEvent += value; }
            remove { this.ContinueDialEvent -= value; }
        }
        bool ICallManager.OwnUserInStateWrapupNirvana
        {
            get { return this.OwnUserInStateWrapupNirvana; }
        }

        #endregion

        #region method

        /// <summary>
        /// The capability queries pass the given user straight to the class's checks and return
        /// their results unchanged.
        /// </summary>
        bool ICallManager.CanDial(SwitchUser switchuser)
        {
            return this.CanDial(switchuser);
        }
        bool ICallManager.CanDialCallback(SwitchUser switchuser)
        {
            return this.CanDialCallback(switchuser);
        }
        bool ICallManager.CanEnd(SwitchUser switchuser)
        {
            return this.CanEnd(switchuser);
        }
        bool ICallManager.CanHold(SwitchUser switchuser)
        {
            return this.CanHold(switchuser);
        }
        bool ICallManager.IsIdle(SwitchUser switchuser)
        {
            return this.IsIdle(switchuser);
        }
        /// <summary>
        /// Exposed as a method on the interface but backed by a property of the class.
        /// </summary>
        bool ICallManager.HandledCallWithReasonCodes()
        {
            return this.HandledCallWithReasonCodes;
        }
        bool ICallManager.CanPark(SwitchUser switchuser)
        {
            return this.CanPark(switchuser);
        }
        bool ICallManager.CanResume(SwitchUser switchuser)
        {
            return this.CanResume(switchuser);
        }
        bool ICallManager.CanResumePark(SwitchUser switchuser)
        {
            return this.CanResumePark(switchuser);
        }
        bool ICallManager.CanTransferAttended(SwitchUser switchuser)
        {
            return this.CanTransferAttended(switchuser);
        }
        bool ICallManager.CanTransferUnattended(SwitchUser switchuser)
        {
            return this.CanTransferUnattended(switchuser);
        }
        bool ICallManager.CanRedirectCallback(SwitchUser switchuser)
        {
            return this.CanRedirectCallback(switchuser);
        }
        bool ICallManager.CanCampOnHold(SwitchUser switchuser)
        {
            return this.CanCampOnHold(switchuser);
        }
        bool ICallManager.CanToggle(SwitchUser switchuser)
        {
            return this.CanToggle(switchuser);
        }
        bool ICallManager.CanSpy(SwitchUser switchuser)
        {
            return this.CanSpy(switchuser);
        }
        /// <summary>
        /// A private auto-property that is false by default; in this file it is changed only
        /// through SetSupervisorMode and read only through InSupervisorMode().
        /// </summary>
        bool InSupervisorMode { get; set; }
        bool ICallManager.InSupervisorMode()
        {
            return this.InSupervisorMode;
        }
        void ICallManager.SetSupervisorMode(bool active)
        {
            this.InSupervisorMode = active;
        }

        bool ICallManager.HasAcceptedCallBack(SwitchUser switchuser)
        {
            return this.HasAcceptedCallBack(switchuser);
        }
        bool ICallManager.HasIncommingTransferChannel(SwitchUser switchuser)
        {
            return this.HasIncommingTransferChannel(switchuser);
        }
        bool ICallManager.HasOutgoingTransferChannel(SwitchUser switchuser)
        {
            return this.HasOutgoingTransferChannel(switchuser);
        }
        bool ICallManager.HasAcceptedChat()
        {
            return this.HasAcceptedChat();
        }
        bool ICallManager.HasAcceptedMail()
        {
            return this.HasAcceptedMail();
        }
        bool ICallManager.HasAcceptedSocial()
        {
            return this.HasAcceptedSocial();
        }
        SwitchChannel ICallManager.GetAcceptedMail()
        {
            return this.GetAcceptedMail();
        }
        void ICallManager.MailReaccept(string zytag)
        {
            this.MailReaccept(zytag);
        }
        int ICallManager.CurrentNumberOfChats()
        {
            return this.CurrentNumberOfChats();
        }
        /// <summary>
        /// GetChannelChatState forwards to the class method spelled GetChannelChatSate.
        /// </summary>
        StateMachine.ChannelChatState ICallManager.GetChannelChatState(string zytag)
        {
            return this.GetChannelChatSate(zytag);
        }
        SwitchChannel ICallManager.GetIncommingTransferChannel(SwitchUser switchuser)
        {
            return this.GetIncommingTransferChannel(switchuser);
        }
        SwitchChannel ICallManager.GetOutgoingTransferChannel(SwitchUser switchuser)
        {
            return this.GetOutgoingTransferChannel(switchuser);
        }
        Brivevan.Cs.Mod.ID.CallInformation ICallManager.GetCallInformation(string source, string number, string zapZyTag)
        {
            return this.GetCallInformation(source, number, zapZyTag);
        }
        void ICallManager.OnBeforeCampOnHold(CampOnHoldEventArgs e)
        {
            this.OnBeforeCampOnHold(e);
        }
        /// <summary>
        /// There are two Dial overloads: one takes a trunk type value, the other a trunk string,
        /// and both forward the remaining arguments as given.
        /// </summary>
        void ICallManager.Dial(SwitchUser switchuser, Brivevan.Cs.Lib.Data.Device.TargetDeviceType siptrunktype, string extension, string department, string company, bool numberDial)
        {
            this.Dial(switchuser, siptrunktype, extension, department, company, numberDial);
        }
        void ICallManager.Dial(SwitchUser switchuser, string siptrunk, string extension, string department, string company, bool numberDial)
        {
            this.Dial(switchuser, siptrunk, extension, department, company, numberDial);
        }
        void ICallManager.DialCallback(SwitchUser switchuser, SwitchChannel switchchannel, string newextension)
        {
            this.DialCallback(switchuser, switchchannel, newextension);
        }
        void ICallManager.End(SwitchUser switchuser)
        {
            this.End(switchuser);
        }
        /// <summary>
        /// EnqueueAsPublic forwards to the class method EnqueuePublic.
        /// </summary>
        void ICallManager.EnqueueAsPublic(SwitchChannel switchchannel, SwitchQueue switchqueue)
        {
            this.EnqueuePublic(switchchannel, switchqueue);
        }
        void ICallManager.Hold(SwitchUser switchuser)
        {
            this.Hold(switchuser);
        }
        void ICallManager.Hold(SwitchUser switchuser, bool waitenqueued)
        {
            this.Hold(switchuser, waitenqueued);
        }
        void ICallManager.Park(SwitchUser switchuser)
        {
            this.Park(switchuser);
        }
        void ICallManager.Resume(SwitchUser switchuser)
        {
            this.Resume(switchuser);
        }
        void ICallManager.ResumePark(SwitchUser switchuser, string zytag)
        {
            this.ResumePark(switchuser, zytag);
        }
        void ICallManager.AnswerChat(SwitchUser switchuser)
        {
            this.AnswerChat(switchuser);
        }
        void ICallManager.AnswerChat(SwitchUser switchuser, SwitchChannel switchchannel)
        {
            this.AnswerChat(switchuser, switchchannel);
        }
        void ICallManager.EndChat(SwitchChannel switchchannel)
        {
            this.EndChat(switchchannel);
        }
        void ICallManager.CloseChat(SwitchChannel switchchannel)
        {
            this.CloseChat(switchchannel);
        }
        void ICallManager.Pick(SwitchUser switchuser)
        {
            this.Pick(switchuser);
        }
        void ICallManager.Pick(SwitchUser switchuser, SwitchChannel switchchannel)
        {
            this.Pick(switchuser, switchchannel);
        }
        void ICallManager.TransferAttended(SwitchUser switchuser, SwitchChannel channel)
        {
            this.TransferAttended(switchuser, channel);
        }
        void ICallManager.TransferAttended(SwitchUser switchuser)
        {
            this.TransferAttended(switchuser);
        }
        void ICallManager.TransferUnattended(SwitchUser switchuser, Brivevan.Cs.Lib.Data.Device.TargetDeviceType siptrunktype, string extension, string department, string company, bool numberTransfer)
        {
            this.TransferUnattended(switchuser, siptrunktype, extension, department, company, numberTransfer);
        }
        void ICallManager.TransferUnattended(SwitchChannel switchchannel, Brivevan.Cs.Lib.Data.Device.TargetDeviceType siptrunktype, string extension, string department, string company, bool numberTransfer)
        {
            this.TransferUnattended(switchchannel, siptrunktype, extension, department, company, numberTransfer);
        }
        void ICallManager.TransferPrivateQueue(SwitchChannel switchchannel, SwitchUser newowner)
        {
            this.TransferPrivateQueue(switchchannel, newowner);
        }

        void ICallManager.TransferLyncVoicemail(SwitchChannel switchchannel, string sipuri, bool isLyncVM)
        {
            this.TransferLyncVoicemail(switchchannel, sipuri, isLyncVM);
        }
        void ICallManager.CampOnHold(SwitchUser switchuser, string siptrunk, string extension, string targeturi)
        {
            this.CampOnHold(switchuser, siptrunk, extension, targeturi);
        }
        void ICallManager.Redirect(SwitchChannel switchchannel, Brivevan.Cs.Lib.Data.Device.TargetDeviceType siptrunktype, string extension)
        {
            this.Redirect(switchchannel, siptrunktype, extension);
        }
        void ICallManager.Reject(SwitchChannel switchchannel)
        {
            this.Reject(switchchannel);
        }
        void ICallManager.Reject(SwitchQueue switchqueue)
        {
            this.Reject(switchqueue);
        }
        void ICallManager.RejectAll()
        {
            this.RejectAll();
        }
        void ICallManager.Toggle(SwitchUser switchuser)
        {
            this.Toggle(switchuser);
        }
        void ICallManager.SendDtmf(string digits)
        {
            this.SendDtmf(digits);
        }
        void ICallManager.SetReasonCodes(SwitchChannel switchchannel, List<string> reasons)
        {
            this.SetReasonCodes(switchchannel, reasons);
        }
        void ICallManager.SetNote(SwitchChannel switchchannel, string newnote)
        {
            this.SetNote(switchchannel, newnote);
        }
        void ICallManager.SetCallerNumber(SwitchChannel switchchannel, string extension)
        {
            this.SetCallerNumber(switchchannel, extension);
        }

        void ICallManager.ReTransferChannel(SwitchChannel switchchannel)
        {
            this.ReTransferChannel(switchchannel);
        }
        string ICallManager.SwitchCCFormatExtension(string extension)
        {
            return SwitchCCFormatExtension(extension);
        }
        string ICallManager.PrepareDDELookup(string extension)
        {
            return PrepareDDELookup(extension);
        }
        /// <summary>
        /// PeekStateAction maps to PeekActionState, the same peek that
        /// notification_SendNotification uses to detect a pending Resume or ResumePark.
        /// </summary>
        StateAction ICallManager.PeekStateAction()
        {
            return PeekActionState();
        }
        StateAction ICallManager.PeekStateAction(int count)
        {
            return PeekActionState(count);
        }
        /// <summary>
        /// The interface accept always passes ChannelCallBackState.Accepted, so no other callback
        /// state can be set through this entry point.
        /// </summary>
        void ICallManager.CallbackAccept(SwitchChannel switchchannel)
        {
            this.CallbackAccept(switchchannel, StateMachine.ChannelCallBackState.Accepted);
        }
        void ICallManager.CallbackListen(SwitchUser switchuser, SwitchChannel switchchannel)
        {
            this.CallbackListen(switchuser, switchchannel);
        }
        void ICallManager.CallbackListenEnd()
        {
            this.CallbackListenEnd();
        }
        /// <summary>
        /// The callback, mail and social scheduling members forward their reason, result and delay
        /// arguments unchanged.
        /// </summary>
        void ICallManager.CallbackRescedule(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason, TimeSpan nextcallback)
        {
            this.CallbackRescedule(switchchannel, reason, nextcallback);
        }
        void ICallManager.CallbackResolved(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result)
        {
            this.CallbackResolved(switchchannel, result);
        }
        void ICallManager.CallbackRedirect(SwitchChannel switchchannel, SwitchUser target, SwitchChannelCallbackStatusResult reason)
        {
            this.CallbackRedirect(switchchannel, target, reason);
        }
        void ICallManager.MailReschedule(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason, TimeSpan nextcallback)
        {
            this.MailReschedule(switchchannel, reason, nextcallback);
        }
        void ICallManager.MailResolved(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result)
        {
            this.MailResolved(switchchannel, result);
        }
        void ICallManager.MailRemove(SwitchChannel switchchannel)
        {
            this.MailRemove(switchchannel);
        }
        void ICallManager.MailRedirect(SwitchChannel switchchannel, SwitchUser newowner, SwitchChannelCallbackStatusResult result)
        {
            this.MailRedirect(switchchannel, newowner, result);
        }

        void ICallManager.MailMove(SwitchChannel switchchannel, SwitchQueue switchqueue, SwitchChannelCallbackStatusResult result)
        {
            this.MailMove(switchchannel, switchqueue, result);
        }
        void ICallManager.MailMarkAsSpam(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result)
        {
            this.MailMarkAsSpam(switchchannel, result);
        }

        void ICallManager.SocialRedirect(SwitchChannel switchchannel, SwitchUser newowner, SwitchChannelCallbackStatusResult result)
        {
            this.SocialRedirect(switchchannel, newowner, result);
        }
        void ICallManager.SocialReschedule(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult reason, TimeSpan nextcallback)
        {
            this.SocialReschedule(switchchannel, reason, nextcallback);
        }
        void ICallManager.SocialResolved(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result)
        {
            this.SocialResolved(switchchannel, result);
        }
        void ICallManager.SocialDelete(SwitchChannel switchchannel, SwitchChannelCallbackStatusResult result)
        {
            this.SocialDelete(switchchannel, result);
        }
        void ICallManager.LinkSpy(string zytag, Zap.SpyMode spymode)
        {
            this.LinkSpy(zytag, spymode);
        }
        void ICallManager.SetSpyMode(string zytag, Zap.SpyMode spymode)
        {
            this.SetSpyMode(zytag, spymode);
        }
        /// <summary>
        /// This CallbackRedirect overload targets a queue instead of a user; both overloads forward
        /// the status result as given.
        /// </summary>
        void ICallManager.CallbackRedirect(SwitchChannel switchchannel, SwitchQueue switchqueue, SwitchChannelCallbackStatusResult reason)
        {
            this.CallbackRedirect(switchchannel, switchqueue, reason);
        }

        /// <summary>
        /// The call-recording start and end notices forward to the class methods with no arguments.
        /// </summary>
        void ICallManager.CallRecordingStarted()
        {
            this.CallRecordingStarted();
        }

        void ICallManager.CallRecordingEnded()
        {
            this.CallRecordingEnded();
        }
        #endregion

		#endregion

        #region IQueueManager Members

        /// <summary>
        /// The IQueueManager view likewise returns this instance.
        /// </summary>
        IStateMachine IQueueManager.StateMachine
        {
            get { return this; }
        }
        /// <summary>
        /// SwitchQueueCreated handlers are attached to and detached from the class's own event.
        /// </summary>
        event SwitchQueueEventHandler IQueueManager.SwitchQueueCreated
        {
            add { this.SwitchQueueCreated += value; }
            remove { this.SwitchQueueCreated -= value; }
        }

        #endregion
    }
}
