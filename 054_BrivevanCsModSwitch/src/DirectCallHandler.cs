/*
 * Tracks the calls on the active target device and transfers qualifying ringing calls to a
 * configured personal queue. Login resolves the device handler, subscribes to its CallsChanged and
 * starts a worker thread. Each change enqueues the call array under a lock and pulses the worker,
 * which dequeues snapshots one at a time and reconciles them into channelmap, keyed by a tag built
 * from the call id. After each snapshot the worker raises the state event, and State reads Busy
 * while any call is tracked. Logout stops the worker with a pulse and clears the map and the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Mod.Switch
{
    public class DirectCallHandler : ISwitchUserStateProvider
    {
        private IStateMachine statemachine;
        private ITargetDeviceHandler targetdevicehandler;
        private DirectCallWindow directCallWindow;
        private Operator.ICallController callController;
        private string statechangedreason = "";

        /// <summary>
        /// Snapshots of the device's call list waiting for the worker thread. The queue has its own
        /// lock and also serves as the monitor for Wait and Pulse.
        /// </summary>
        private Queue<DeviceCall[]> callstatequeue = new Queue<DeviceCall[]>();
        /// <summary>
        /// Tracked calls keyed by CreateZyTag. The map is reconciled against each snapshot, so it
        /// holds only calls present in the latest one.
        /// </summary>
        private Dictionary<string, DeviceCall> channelmap = new Dictionary<string, DeviceCall>();

        /// <summary>
        /// Caller numbers transferred within the current timer window. A caller listed here is not
        /// transferred again unless it is also waiting for transfer.
        /// </summary>
        private Queue<string> lastTransferredCallerNumbers = new Queue<string>();
        /// <summary>
        /// Caller numbers whose transfer failed or could not be made. Each is retried on later
        /// snapshots and dropped once a snapshot no longer contains it.
        /// </summary>
        private List<string> waitingForTransferCallerNumbers = new List<string>();
        /// <summary>
        /// One-shot timer of waitms (1000 ms) that empties lastTransferredCallerNumbers when it
        /// fires.
        /// </summary>
        private System.Timers.Timer clearPersonalTransferTimer;
        private int waitms = 1000;

        private SingleMethodConstruct singleMethodConstruct = new SingleMethodConstruct();
        private bool handlecalls = true;
        /// <summary>
        /// The worker loop runs only while this field still points at its own thread, so a worker
        /// started at a later login makes any older one leave at its next check. Volatile keeps
        /// that cross-thread read current.
        /// </summary>
        private volatile Thread handlecallsthread;

        public DirectCallHandler(IStateMachine statemachine, DirectCallWindow directCallWindow, Operator.ICallController callController)
        {
            this.statemachine = statemachine;
            this.directCallWindow = directCallWindow;
            this.callController = callController;
            statemachine.ConnectionManager.OwnUserProxy.LoggedIn += new EventHandler(OwnUserProxy_LoggedIn);
            statemachine.ConnectionManager.OwnUserProxy.LoggedOut += new EventHandler(OwnUserProxy_LoggedOut);
            // Starts with the shared empty handler, so Pick, End, the Allow checks and logout have
            // an object to call before any login.
            targetdevicehandler = StateMachine.EmptyTargetDeviceHandler.Instance;

            clearPersonalTransferTimer = new System.Timers.Timer(waitms);
            clearPersonalTransferTimer.Elapsed += new System.Timers.ElapsedEventHandler(clearPersonalTransferTimer_Elapsed);
            clearPersonalTransferTimer.AutoReset = false;
        }

        public void Pick(DeviceCall call)
        {
            // The callback reads targetdevicehandler when it runs, not when Pick is called, so a
            // pick queued before logout reaches the empty handler.
            singleMethodConstruct.QueueCallback(delegate()
            {
                targetdevicehandler.Pick(call);
            });
        }

        public void End(DeviceCall call)
        {
            singleMethodConstruct.QueueCallback(delegate()
            {
                targetdevicehandler.End(call);
            });
        }

        void clearPersonalTransferTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lastTransferredCallerNumbers.Clear();
        }

        void OwnUserProxy_LoggedIn(object sender, EventArgs e)
        {
            // The out argument overwrites targetdevicehandler whatever the result, but
            // CallsChanged is subscribed only when resolution succeeds.
            if (statemachine.ConnectionManager.SolveActiveTargetDeviceHandler(out targetdevicehandler))
            {
                targetdevicehandler.CallsChanged += new EventHandler(targetdevicehandler_CallsChanged);
            }

            // Reset to true because a previous logout left it false.
            handlecalls = true;
            Thread handlecallsqueue = new Thread(HandleCallsQueue);
            handlecallsqueue.Name = "HandleCallsQueue";
            // The new thread is stored before Start, so its first loop check passes and any worker
            // from an earlier login is retired.
            handlecallsthread = handlecallsqueue;
            handlecallsqueue.Start();
        }

        void OwnUserProxy_LoggedOut(object sender, EventArgs e)
        {
            // Must run before the field is replaced, or the subscription on the real handler would
            // remain.
            targetdevicehandler.CallsChanged -= new EventHandler(targetdevicehandler_CallsChanged);
            targetdevicehandler = StateMachine.EmptyTargetDeviceHandler.Instance;
            using (ZyLock.Lock(callstatequeue, "DirectCallHandler.callstatequeue"))
            {
                // Clearing the flag under the queue lock and pulsing wakes a worker blocked in
                // Wait. The worker then sees the flag and exits instead of waiting out the
                // five-second timeout.
                handlecalls = false;
                ZyMonitor.Pulse(callstatequeue);
            }
            using (ZyLock.Lock(channelmap, "DirectCallHandler.channelmap"))
            {
                channelmap.Clear();
                directCallWindow.ClearGrid();
            }
        }

        /// <summary>
        /// Clears the map and the grid as logout does but leaves the worker running, so the next
        /// snapshot repopulates the map.
        /// </summary>
        public void ClearCalls()
        {
            using (ZyLock.Lock(channelmap, "DirectCallHandler.channelmap"))
            {
                channelmap.Clear();
                directCallWindow.ClearGrid();
            }
        }

        void targetdevicehandler_CallsChanged(object sender, EventArgs e)
        {
            var calls = targetdevicehandler.Calls;
            // Builds "id:state" pairs, such as "c1:Ringing, c2:Established", for the debug line
            // only.
            var b = new StringBuilder();
            for (int i = 0; i < calls.Length; ++i)
            {
                if (b.Length > 0)
                {
                    b.Append(", ");
                }

                b.Append(calls[i].CallID);
                b.Append(":");
                b.Append(calls[i].State);
            }

            DebugWriteLine(string.Format("Enqueueing ({0}), callstatequeue count = {1}", b, callstatequeue.Count));
            using (ZyLock.Lock(callstatequeue, "DirectCallHandler.callstatequeue"))
            {
                // Each change becomes its own snapshot, so the worker processes every intermediate
                // call list in order rather than only the latest.
                callstatequeue.Enqueue(calls);
                ZyMonitor.Pulse(callstatequeue);
            }
        }

        public bool AllowPickSoftphone()
        {
            return !statemachine.CallManager.OwnUser.HasSwitchLink;
        }

        public bool AllowPickQueuePhone()
        {
            // When RedirectPersonal is configured, or the phone prefix is anything other than
            // "Internal", picking is always allowed.
            if (statemachine.Config.RedirectPersonal)
            {
                return true;
            }

            if (targetdevicehandler.PhonePrefix != "Internal")
            {
                return true;
            }

            var result = false;

            // Otherwise picking is allowed only when every current call comes from the incoming
            // transfer channel's caller number, and either that number is set or there are no
            // calls. For example, no calls gives true, and two calls from 201 with transfer caller
            // 201 give true. One call from 202 gives false, and any calls with an empty transfer
            // caller give false.
            if (!string.IsNullOrEmpty(statemachine.CallManager.OwnUser.IncommingTransferChannel.ZapChannel.CallerNumber)
                 || targetdevicehandler.Calls.Count() == 0)
            {
                result = true;
                var calllistcallerNumber = statemachine.CallManager.OwnUser.IncommingTransferChannel.ZapChannel.CallerNumber;

                for (int i = 0; i < targetdevicehandler.Calls.Count(); ++i)
                {
                    if (targetdevicehandler.Calls[i].CallerNumber != calllistcallerNumber)
                    {
                        result = false;
                        break;
                    }
                }
            }

            return result;
        }

        public void Alert(bool alert)
        {
            directCallWindow.SetAlerting(alert);
        }

        void HandleCallsQueue()
        {
            DebugWriteLine("Enter");

            // Read once per worker, so a configuration change takes effect from the next login.
            var hasPersonalQueue = statemachine.Config.HasPersonalQueue;

            while (handlecalls && Thread.CurrentThread == handlecallsthread)
            {
                DeviceCall[] calls;
                HashSet<string> handled;
                using (ZyLock.Lock(callstatequeue, "DirectCallHandler.callstatequeue"))
                {
                    if (callstatequeue.Count == 0)
                    {
                        // Waits up to five seconds for a pulse. A timeout means no snapshot
                        // arrived in that period.
                        if (!ZyMonitor.Wait(callstatequeue, 5000))
                        {
                            if (!String.IsNullOrEmpty(statemachine.ConnectionManager.OwnUser.NextIncomingChannel))
                            {
                                // Clears NextIncomingChannel once NextIncomingChannelTime is more
                                // than two seconds old with nothing queued. For example, a time 3
                                // s ago clears it, while a time 1 s ago keeps it.
                                if (DateTime.Now - statemachine.ConnectionManager.OwnUser.NextIncomingChannelTime > TimeSpan.FromSeconds(2))
                                {
                                    DebugWriteLine(string.Format("HandleCallsQueue, NextIncomingChannel set empty! (No calls in queue(s))", new object[0]));
                                    statemachine.ConnectionManager.OwnUser.NextIncomingChannel = string.Empty;
                                }
                            }

                            // Returns to the loop condition, so a logout or a newer worker is
                            // noticed after each timeout.
                            continue;
                        }
                        // A pulse from logout leaves the queue empty with the flag cleared, so the
                        // worker must leave here rather than Dequeue from an empty queue.
                        if (!handlecalls || Thread.CurrentThread != handlecallsthread)
                        {
                            break;
                        }
                    }
                    calls = callstatequeue.Dequeue();
                    var b = new StringBuilder();
                    for (int i = 0; i < calls.Length; ++i)
                    {
                        if (b.Length > 0)
                        {
                            b.Append(", ");
                        }

                        b.Append(calls[i].CallID);
                        b.Append(":");
                        b.Append(calls[i].State);
                    }
                    DebugWriteLine(string.Format("Dequeued ({0}), callstatequeue count = {1}", b, callstatequeue.Count));
                }
                // Tags seen in this snapshot. Entries missing from it are removed after the loop.
                handled = new HashSet<string>();
                using (ZyLock.Lock(channelmap, "DirectCallHandler.channelmap"))
                {
                    var calltransfered = false;
                    for (int i = 0; i < calls.Length; ++i)
                    {
                        // Calls without an id are logged and skipped, so they never enter
                        // channelmap and are not marked handled.
                        if (String.IsNullOrEmpty(calls[i].CallID))
                        {
                            Log.LogWarningLowLevel("DirectCallHandler", String.Format("HandleCallsQueue. Empty CallID!"), null);
                        }
                        else
                        {
                            string tag = CreateZyTag(calls[i]);

                            if (!channelmap.ContainsKey(tag))
                            {
                                channelmap.Add(tag, calls[i]);
                                DebugWriteLine(String.Format("Adding call {0}: {1}", calls[i].CallID, calls[i].State));
                            }
                            else if (channelmap[tag].CallerNumber != calls[i].CallerNumber ||
                                channelmap[tag].State != DeviceState.Established ||
                                calls[i].State != DeviceState.Ringing)
                            {
                                // An existing entry is replaced unless the stored call is
                                // Established, the new one is Ringing and the caller number is
                                // unchanged. This keeps an Established call from being set back to
                                // Ringing by a later report from the same caller.
                                DebugWriteLine(String.Format("Updating call {0}: {1}", calls[i].CallID, calls[i].State));
                                channelmap[tag] = calls[i];
                            }
                            // Marked handled whether or not it was added or updated, so it
                            // survives the removal pass.
                            handled.Add(tag);

                            // Declared per call, so the public-enqueue check below depends only on
                            // whether this call was transferred.
                            bool personalqueueused = false;
                            if (hasPersonalQueue)
                            {
                                var nextChannel = statemachine.ConnectionManager.OwnUser.NextIncomingChannel;
                                bool hasNextChannel = !String.IsNullOrEmpty(nextChannel);

                                DebugWriteLine(string.Format("Direct call: hasNextChannel = {0}", hasNextChannel) +
                                    String.Format(", NextIncomingChannel = {0}", statemachine.ConnectionManager.OwnUser.NextIncomingChannel) +
                                    String.Format(", CallerNumber[{0}] = {1}", i, calls[i].CallerNumber) +
                                    String.Format(", ClientSessionInfo[{0}] = {1}", i, calls[i].ClientSessionInfo) +
                                    String.Format(", State[{0}] = {1}", i, calls[i].State) +
                                    String.Format(", calls.Length = {0}", calls.Length) +
                                    String.Format(", OwnUser.State = {0}", statemachine.ConnectionManager.OwnUser.State) +
                                    String.Format(", allRinging = {0}", calls.Length > 1 && (calls.Where(x => x.State == DeviceState.Ringing).ToArray()).Length == calls.Length) +
                                    String.Format(", peekAction = {0}", statemachine.CallManager.PeekStateAction())
                                    );

                                // True only when there are at least two calls and all of them are
                                // Ringing. Two Ringing calls give true, Ringing plus Established
                                // gives false, and a single call gives false.
                                bool multipleCalls = false;
                                if (calls.Length > 1)
                                {
                                    multipleCalls = true;
                                    for (int j = 0; j < calls.Length; ++j)
                                    {
                                        if (!(calls[j].State == DeviceState.Ringing))
                                        {
                                            multipleCalls = false;
                                            break;
                                        }
                                    }
                                }

                                bool directCall = false;
                                // A direct call must pass every nested test. It begins with: no
                                // pending NextIncomingChannel, more than one call, or a caller
                                // still waiting for transfer.
                                if (hasNextChannel == false || calls.Length > 1 || waitingForTransferCallerNumbers.Contains(calls[i].CallerNumber))
                                {
                                    // The own user must not be Inactive or InactiveQC.
                                    if (statemachine.ConnectionManager.OwnUser.WorkState != SwitchUserWorkState.Inactive &&
                                        statemachine.ConnectionManager.OwnUser.WorkState != SwitchUserWorkState.InactiveQC)
                                    {
                                        // Skips the call when a resume number was set within the
                                        // last second and equals the first offered channel's
                                        // caller number.
                                        if (!(DateTime.Now - statemachine.ConnectionManager.OwnUser.NextResumeNumberTime < TimeSpan.FromSeconds(1) &&
                                            (statemachine.ConnectionManager.OwnUser.NextResumeNumber == statemachine.ConnectionManager.OwnUser.FirstOfferedChannel.ZapCallerNumber)))
                                        {
                                            // Only Ringing calls qualify. While the pending action
                                            // is Pick, they qualify only if a channel has been
                                            // offered.
                                            if (calls[i].State == DeviceState.Ringing && (statemachine.CallManager.PeekStateAction() != StateAction.Pick || !statemachine.ConnectionManager.OwnUser.FirstOfferedChannel.IsEmpty))
                                            {
                                                // A pending Resume, ResumePark or CallbackListen
                                                // action blocks it, as does a set of all-ringing
                                                // calls while the user is Busy.
                                                if (statemachine.CallManager.PeekStateAction() != StateAction.Resume && statemachine.CallManager.PeekStateAction() != StateAction.ResumePark && statemachine.CallManager.PeekStateAction() != StateAction.CallbackListen &&
                                                    (multipleCalls == false || statemachine.ConnectionManager.OwnUser.State != SwitchUserState.Busy))
                                                {
                                                    // The call is direct if call offering is configured,
                                                    // nothing is offered, or the offered channel's
                                                    // original caller extension differs from this
                                                    // caller. So when offering is off, the caller of the
                                                    // offered channel itself is not transferred.
                                                    directCall = statemachine.Config.DoCallOffer ||
                                                        statemachine.ConnectionManager.OwnUser.FirstOfferedChannel.IsEmpty ||
                                                        statemachine.ConnectionManager.OwnUser.FirstOfferedChannel.OrigCallerNumber.Extension != calls[i].CallerNumber;
                                                }
                                            }
                                        }
                                    }
                                }

                                if (directCall)
                                {
                                    // Calls whose ClientSessionInfo starts with "ZyTag" are not
                                    // transferred here. The continue also skips the public-enqueue
                                    // check below for this call.
                                    if (calls[i].ClientSessionInfo.StartsWith("ZyTag") == true)
                                    {
                                        DebugWriteLine(string.Format("Broadworks direct call. ClientSessionInfo = {0}. Transferring to personal queue is handled by Broadworks.", calls[i].ClientSessionInfo));
                                        continue;
                                    }

                                    DebugWriteLine(string.Format("Direct call detected from calls[{1}].CallerNumber = {0}", calls[i].CallerNumber, i));
                                    personalqueueused |= TransferDirectCallToPersonalQueue(calls[i]);
                                }
                                else
                                {
                                    DebugWriteLine(string.Format("Direct call not detected. FirstOfferedChannel.IsEmpty = {0}, CallerNumber = {1}", statemachine.ConnectionManager.OwnUser.FirstOfferedChannel.IsEmpty, calls[i].CallerNumber));
                                }

                                // At most once per snapshot, after this call went to the personal
                                // queue, the first offered channel is put back as public in its
                                // last queue. This applies when it is non-callback and either
                                // offering, or in transfer with call offering off.
                                if (!calltransfered && personalqueueused &&
                                    !statemachine.ConnectionManager.OwnUser.FirstOfferedChannel.IsEmpty &&
                                    !statemachine.ConnectionManager.OwnUser.FirstOfferedChannel.IsCallback &&
                                    (statemachine.ConnectionManager.OwnUser.FirstOfferedChannel.IsOffering ||
                                        (statemachine.Config.DoCallOffer == false && statemachine.ConnectionManager.OwnUser.FirstOfferedChannel.InTransfer)))
                                {
                                    DebugWriteLine(string.Format("CallerNumber = {0} made public", statemachine.ConnectionManager.OwnUser.FirstOfferedChannel.ZapCallerNumber));
                                    statemachine.CallManager.EnqueueAsPublic(
                                            statemachine.ConnectionManager.OwnUser.FirstOfferedChannel,
                                            statemachine.ConnectionManager.OwnUser.FirstOfferedChannel.LastQueue);

                                    calltransfered = true;
                                }
                            }
                        }
                    }
                    // Drops waiting caller numbers that are absent from this snapshot. The --i
                    // keeps the index on the element that moved into the removed slot.
                    for (int i = 0; i < waitingForTransferCallerNumbers.Count; ++i)
                    {
                        var found = false;
                        var callerNumber = waitingForTransferCallerNumbers[i];
                        for (int j = 0; j < calls.Length; ++j)
                        {
                            if (callerNumber == calls[j].CallerNumber)
                            {
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            waitingForTransferCallerNumbers.Remove(callerNumber);
                            --i;
                        }
                    }
                    // The keys are copied to a list first because removing from a Dictionary while
                    // enumerating its keys would throw.
                    var existing = new List<string>(channelmap.Keys);
                    for (int i = 0; i < existing.Count; ++i)
                    {
                        if (!handled.Contains(existing[i]))
                        {
                            DebugWriteLine(String.Format("Removing call {0}", existing[i]));
                            channelmap.Remove(existing[i]);
                        }
                    }
                }

                DebugWriteLine(String.Format("--OnStateChanged", new object[0]));
                // Raised after every snapshot, outside the channelmap lock, even when nothing
                // changed.
                OnStateChanged();
            }

            DebugWriteLine("Exit");
        }

        private bool TransferDirectCallToPersonalQueue(DeviceCall call)
        {
            bool personalqueueused = false;
            // Proceeds for a caller not recently transferred, or for one already waiting for
            // transfer, so its retry is not blocked.
            if (!lastTransferredCallerNumbers.Contains(call.CallerNumber) || waitingForTransferCallerNumbers.Contains(call.CallerNumber))
            {

                DebugWriteLine(string.Format("TransferDirectCallToPersonalQueue, PhonePrefix = {0}, Incoming Number = {1}, Queue Number = {2}, Queue Name = {3}", targetdevicehandler.PhonePrefix, call.CallerNumber, statemachine.Config.PersonalQueueNumber, statemachine.Config.PersonalQueueName));

                // Without a personal queue number nothing is transferred, and the caller is put on
                // the waiting list.
                if (!String.IsNullOrWhiteSpace(statemachine.Config.PersonalQueueNumber))
                {
                    personalqueueused = targetdevicehandler.TransferBlind(call, statemachine.Config.PersonalQueueNumber);
                    DebugWriteLine(string.Format("TransferDirectCallToPersonalQueue. Transferred to Personal Queue = {0}", personalqueueused));
                    if (personalqueueused == false)
                    {
                        DebugWriteLine(string.Format("TransferDirectCallToPersonalQueue. Already talking? (See result from SipekSoftphone)"));
                    }
                }

                if (personalqueueused == true)
                {
                    // On success the caller is remembered and the timer started. When it fires,
                    // the whole list is cleared, which allows a new transfer from that number.
                    lastTransferredCallerNumbers.Enqueue(call.CallerNumber);
                    clearPersonalTransferTimer.Start();
                    waitingForTransferCallerNumbers.Remove(call.CallerNumber);
                }
                else
                {
                    // Keeps each number in the waiting list at most once.
                    if (!waitingForTransferCallerNumbers.Contains(call.CallerNumber))
                    {
                        waitingForTransferCallerNumbers.Add(call.CallerNumber);
                    }
                }

            }
            else
            {
                DebugWriteLine(string.Format("TransferDirectCallToPersonalQueue, call already transferred, PhonePrefix = {0}, Incoming Number = {1}", targetdevicehandler.PhonePrefix, call.CallerNumber));
            }

            return personalqueueused;
        }



        #region ISwitchUserStateProvider Members

        string ISwitchUserStateProvider.DisplayName
        {
            get { return "DirectCallHandler"; }
        }

        SwitchUserState ISwitchUserStateProvider.State
        {
            get { return SwitchUserState; }
        }

        SwitchUserWorkState ISwitchUserStateProvider.WorkState
        {
            get { return SwitchUserWorkState.Active; }
        }

        SwitchChatState ISwitchUserStateProvider.ChatState
        {
            get { return SwitchChatState; }
        }

        SwitchMailState ISwitchUserStateProvider.MailState
        {
            get { return SwitchMailState.Unknown; }
        }

        SwitchSocialState ISwitchUserStateProvider.SocialState
        {
            get { return SwitchSocialState.Unknown; }
        }

        /// <summary>
        /// One delegate field backs both StateChanged and CallsChanged, so a handler added through
        /// either receives every notification.
        /// </summary>
        private event EventHandler _statechanged;
        event EventHandler ISwitchUserStateProvider.StateChanged
        {
            add { _statechanged += value; }
            remove { _statechanged -= value; }
        }

        string ISwitchUserStateProvider.StateChangedReason
        {
            // Always empty, because the field is never reassigned in this class.
            get { return statechangedreason; }
        }

        /// <summary>
        /// Busy while any call is tracked, Idle otherwise.
        /// </summary>
        private SwitchUserState SwitchUserState
        {
            get
            {
                if (channelmap.Count > 0)
                {
                    return SwitchUserState.Busy;
                }

                return SwitchUserState.Idle;
            }
        }

        private SwitchChatState SwitchChatState
        {
            get { return SwitchChatState.Unknown; }
        }

        #endregion

        public ITargetDeviceHandler TargetDeviceHandler
        {
            get { return targetdevicehandler; }
        }

        public DeviceCall[] Calls
        {
            get
            {
                using (ZyLock.Lock(channelmap, "DirectCallHandler.channelmap"))
                {
                    // Returns a new array built under the lock, so callers can iterate it while
                    // the worker keeps changing channelmap.
                    return channelmap.Values.ToArray();
                }
            }
        }

        public event EventHandler CallsChanged
        {
            add { _statechanged += value; }
            remove { _statechanged -= value; }
        }

        private void OnStateChanged()
        {
            if (_statechanged != null)
            {
                _statechanged(this, EventArgs.Empty);
            }
        }

        private string CreateZyTag(DeviceCall call)
        {
            // For example, CallID "12 34" yields "zydesk_zytag_12_34".
            return string.Format("zydesk_zytag_{0}", call.CallID.Replace(" ", "_"));
        }

        private void DebugWriteLine(string line)
        {
            Console.WriteLine("DirectCallHandler {0}", line);
            Log.LogOkLowLevel("DirectCallHandler", line, null);
        }
    }
}
