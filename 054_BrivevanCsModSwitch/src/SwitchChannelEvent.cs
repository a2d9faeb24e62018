/*
 * Turns call-channel events from the Zap library into a hierarchy of typed switch-channel events.
 * Each event carries the user in charge, the channel it belongs to and a timestamp. Stored
 * ChannelEvent history records go through the public FromChannelEvent enumerator: it resolves the
 * user, chooses a subclass from the record's type and yields only results that are not the shared
 * Empty instance. Live event arguments go instead through each subclass's internal FromEventArgs
 * factory, which resolves user and channel through the queue manager and stamps the current local
 * time. Events are ordered by timestamp, except that TransferTrying reorders attended-queue
 * transfers, and equality is reference identity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zap;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Baseclass for SwitchChannelEvents. Derived classes override EventType in order to describe the actual event. Besides the type, the SwitchChannelEvent objects of a SwitchChannel are by default equipped
    /// with a <see cref="Datetime" /> of creation (might also be manually assigned) and an implementation of IComparable, which provides comparison according to creation date.
    /// </summary>
    abstract public class SwitchChannelEvent : IComparable<SwitchChannelEvent>, IEquatable<SwitchChannelEvent>
    {
        /// <summary>
        /// Empty event. Only returned from static <see cref="FromChannelEvent" />. 
        /// </summary>
        public static SwitchChannelEvent Empty { get { return empty; } }
        /// <summary>
        /// Single shared instance. The class is not partial and defines no == operator, so the
        /// check at the end of the private FromChannelEvent is a reference comparison against
        /// exactly this object.
        /// </summary>
        private static SwitchChannelEvent empty = new EmptyEvent();
        /// <summary>
        /// Each subclass reports its own kind here. BridgeSuccess and BridgeFailed override the
        /// value they would otherwise inherit from TransferSuccess and TransferFailed.
        /// DialFromTrying reports DialTrying, so only the runtime type tells those two apart.
        /// </summary>
        abstract public SwitchChannelEventType EventType { get; }
        /// <summary>
        /// Assigned by the base constructor; UpdateDateTime may later overwrite it. It is the key
        /// the base CompareTo sorts on.
        /// </summary>
        private DateTime datetime;
        /// <summary>
        /// Assigned once by the base constructor and never changed afterwards; HasSwitchUser
        /// compares it against SwitchUser.Empty.
        /// </summary>
        private SwitchUser switchuser;
        private SwitchChannel switchchannel;

        /// <summary>
        /// Shared by TransferTrying, TransferSuccess and TransferFailed. Only the three listed
        /// types count, and any other value falls to false. BridgeSuccess and BridgeFailed always
        /// pass BlindExtern, so both of them report true.
        /// </summary>
        protected static bool SolveIsReceptionistTransfer(Zap.TransferType transfertype)
        {
            switch (transfertype)
            {
                case Zap.TransferType.BlindExtern:
                case Zap.TransferType.AttednedVoicemail:
                case Zap.TransferType.AttednedQueue:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Maps a Zap transfer result onto the callback status enum for the three callback event
        /// constructors. Other, and any value not listed, becomes Other.
        /// </summary>
        private static SwitchChannelCallbackStatusResult Convert(Zap.ChannelTransferResult result)
        {
            switch (result)
            {
                case ChannelTransferResult.Busy:
                    return SwitchChannelCallbackStatusResult.Busy;

                case ChannelTransferResult.NoAnswer:
                    return SwitchChannelCallbackStatusResult.NoAnswer;

                case ChannelTransferResult.Success:
                    return SwitchChannelCallbackStatusResult.Success;

                case ChannelTransferResult.Other:
                default:
                    return SwitchChannelCallbackStatusResult.Other;
            }
        }

        /// <summary>
        /// SwitchChannelEvents can be directly retrieved from the ChannelEvents issued by the ZAP-Server. In order to do that, a <see cref="SwitchChannel" /> and the <see cref="IStateMachine">statemachine</see> must be specified.
        /// A convenient way to generate a list of switchchannelevents is to pass the ZyTag-Attribute to SwitchChannel.Channel and filter out the switchqueues with IStateMachine.CallHistories.
        /// </summary>
        /// <returns>list of switchchannelevents</returns>
        public static IEnumerable<SwitchChannelEvent> FromChannelEvent(SwitchChannel switchchannel, IEnumerable<Zap.ChannelEvent> histories, IStateMachine statemachine, TimeSpan serverTimeDif)
        {
            // The method is an iterator, so nothing is converted until the caller enumerates the
            // result. Each enumeration repeats every lookup and may log again. Records that
            // convert to Empty are skipped, so the output can be shorter than the input but never
            // longer.
            foreach (Zap.ChannelEvent history in histories)
            {
                SwitchChannelEvent e;

                if (FromChannelEvent(history, switchchannel, statemachine, out e, serverTimeDif))
                    yield return e;
            }
        }

        /// <summary>
        /// Log throttling state shared by every conversion in the process. Example: a warning is
        /// logged at time T, then lookups fail at T+10 ms and T+50 ms; both are suppressed and
        /// counted. A failure at T+150 ms logs again, reports 2 suppressed logs and resets the
        /// counter.
        /// </summary>
        private static DateTime lastLogTime = DateTime.MinValue;
        private static int cntMissedLogs = 0;

        /// <summary>
        /// Always sets the out value: it is either a new event or Empty. The return value tells the
        /// enumerator whether to yield it.
        /// </summary>
        private static bool FromChannelEvent(Zap.ChannelEvent history, SwitchChannel switchchannel, IStateMachine statemachine, out SwitchChannelEvent switchchannelevent, TimeSpan serverTimeDif)
        {
            // Shifts the server's timestamp onto the local clock. Example: a server time of
            // 12:00:00 with an offset of -3 s gives 11:59:57. Every event built below receives
            // this time, except the bridge events, whose constructors stamp DateTime.Now instead.
            DateTime eventtime = history.Timestamp + serverTimeDif;

            // Starting from Empty means any case that assigns nothing produces a false return, and
            // that record is dropped.
            switchchannelevent = Empty;


            SwitchUser switchuser;
            // The user is resolved in three steps that stop at the first hit: by ZapUserID, then
            // by username, then by trunk and extension within the channel's queue handler. The
            // result is used by every case below, whether or not a lookup succeeded.
            if (!statemachine.QueueManager.GetSwitchUser(history.ZapUserID, out switchuser))
            {       // legacy support
                if (!statemachine.QueueManager.GetSwitchUser(history.Username, out switchuser))
                {
                    // Because of short-circuiting, an empty extension skips both the third lookup
                    // and the warning. A miss is therefore logged only when an extension was
                    // present.
                    if (history.Destination.Extension != "" && !statemachine.QueueManager.GetSwitchUser(history.Destination.SipTrunk, history.Destination.Extension, switchchannel.ZapChannel.QueueHandler, out switchuser))
                    {
                        // Allows at most one warning per 100 ms window measured from the last
                        // logged warning. Failures inside the window only increase the counter,
                        // which the next logged warning reports.
                        if (DateTime.Now > lastLogTime + TimeSpan.FromMilliseconds(100))
                        {
                            Log.LogWarningMiddleLevel("SwitchChannelEvent", String.Format("Failed to identify switchuser with username: {0}, extension: {1}, siptrunk: {2}, number of suppressed logs: {3}", history.Username, history.Destination.Extension, history.Destination.SipTrunk, cntMissedLogs));
                            lastLogTime = DateTime.Now;
                            cntMissedLogs = 0;
                        }
                        else
                            cntMissedLogs++;
                    }
                }
            }

            // Picks the event subclass from the history type. Types with no case here fall to the
            // default branch, which logs an error and leaves the event Empty.
            switch (history.Type)
            {
                case ChannelEventType.Enqueue:
                    SwitchQueue switchqueue;

                    // A failed queue lookup is only logged. The Enqueued event is still built with
                    // whatever queue value the lookup returned.
                    if (!statemachine.QueueManager.GetSwitchQueue(history.Queuename, out switchqueue))
                        Log.LogWarningMiddleLevel("SwitchChannelEvent", "Failed to identify switchqueue with queuename: " + history.Queuename);

                    // A new queue link is created for each history record, stamped with the event
                    // time. Enqueued takes its channel from this link's SwitchChannel rather than
                    // from the channel argument.
                    switchchannelevent = new Enqueued(switchqueue, switchuser, new SwitchChannelQueueLink(switchqueue, switchchannel, 0, eventtime, statemachine.QueueManager), eventtime);
                    break;

                case ChannelEventType.BridgeFailed:
                    // Built with empty ZyTags. The BridgeFailed constructor replaces the channel
                    // with SwitchChannel.Empty and stamps the current time, so neither the channel
                    // argument nor eventtime reaches this event.
                    switchchannelevent = new BridgeFailed(switchuser, new Destination(statemachine, history.Destination), string.Empty, string.Empty, history.TransferResult);
                    break;

                case ChannelEventType.BridgeSuccess:
                    // Built with empty ZyTags. It keeps the channel but is stamped with the
                    // current time rather than eventtime.
                    switchchannelevent = new BridgeSuccess(switchuser, switchchannel, new Destination(statemachine, history.Destination), string.Empty, string.Empty);
                    break;

                case ChannelEventType.CallbackDial:
                    // The three callback events store the converted transfer result, so a Zap
                    // result of Busy becomes the callback status Busy.
                    switchchannelevent = new CallbackDial(switchuser, switchchannel, history.TransferResult, eventtime);
                    break;

                case ChannelEventType.CallbackReschedule:
                    switchchannelevent = new CallbackRescedule(switchuser, switchchannel, history.TransferResult, eventtime);
                    break;

                case ChannelEventType.CallbackResolved:
                    switchchannelevent = new CallbackResolved(switchuser, switchchannel, history.TransferResult, eventtime);
                    break;

                case ChannelEventType.CallbackOfferAccepted:
                    switchchannelevent = new CallbackOfferAccepted(switchuser, switchchannel, eventtime);
                    break;

                case ChannelEventType.CallbackTrying:
                    switchchannelevent = new CallbackOfferTrying(switchuser, switchchannel, eventtime);
                    break;

                case ChannelEventType.CallbackOfferFailed:
                    switchchannelevent = new CallbackOfferFailed(switchuser, switchchannel, eventtime);
                    break;

                case ChannelEventType.TransferFailed:
                case ChannelEventType.TransferDone:
                    // Both TransferFailed and TransferDone records become a TransferFailed event
                    // with an empty SIP response.
                    switchchannelevent = new TransferFailed(new Destination(statemachine, history.Destination), history.TransferType, history.TransferResult, string.Empty, switchuser, switchchannel, eventtime);
                    break;

                case ChannelEventType.Transfered:
                case ChannelEventType.TransferSuccess:
                    SwitchUser switchuserdestination;
                    // The receiving user is looked up by trunk and extension; the result is passed
                    // on unchecked, whatever the lookup produced.
                    statemachine.QueueManager.GetSwitchUser(history.Destination.SipTrunk, history.Destination.Extension, switchchannel.ZapChannel.QueueHandler, out switchuserdestination);
                    switchchannelevent = new TransferSuccess(new Destination(statemachine, history.Destination), history.TransferType, switchuser, switchuserdestination, switchchannel, eventtime);
                    break;

                case ChannelEventType.DialFromTrying:
                    SwitchUser owner;
                    statemachine.QueueManager.GetSwitchUser(history.Destination.SipTrunk, history.Destination.Extension, switchchannel.ZapChannel.QueueHandler, out owner);

                    // The origination is taken from the resolved user's own Zap destination, and
                    // the destination from the history record. This dereferences
                    // switchuser.ZapUser, so it relies on the lookup having produced an object.
                    switchchannelevent = new DialFromTrying(new Destination(statemachine, switchuser.ZapUser.Destination), new Destination(statemachine, history.Destination), switchuser, switchchannel, eventtime);
                    break;

                case ChannelEventType.TransferIncoming:
                case ChannelEventType.TransferTrying:
                    // Marked incoming only when the own user's username equals the record's
                    // username and the resolved user's ZapUserID equals the record's ZapUserID.
                    // The live FromEventArgs path uses a different test, based on ReceivingUser.
                    switchchannelevent = new TransferTrying(new Destination(statemachine, history.Destination), history.TransferType, switchuser, switchchannel, eventtime, statemachine.CallManager.OwnUser.Username == history.Username && switchuser.ZapUserID == history.ZapUserID);
                    break;

                case ChannelEventType.TransferOffering:
                    // The object initializer runs after the constructor. Because firststate is
                    // still None at that point, setting State to Offering also fixes InitialState
                    // to Offering.
                    switchchannelevent = new TransferTrying(new Destination(statemachine, history.Destination), history.TransferType, switchuser, switchchannel, eventtime, statemachine.CallManager.OwnUser.Username == history.Username && switchuser.ZapUserID == history.ZapUserID) { State = TransferTrying.TransferState.Offering };
                    break;

                case ChannelEventType.DialTrying:
                    // Same origination and destination pattern as DialFromTrying, but it builds a
                    // DialTrying event.
                    switchchannelevent = new DialTrying(new Destination(statemachine, switchuser.ZapUser.Destination), new Destination(statemachine, history.Destination), switchuser, switchchannel, eventtime);
                    break;

                case ChannelEventType.DialSuccess:
                    switchchannelevent = new DialSuccess(new Destination(statemachine, switchuser.ZapUser.Destination), new Destination(statemachine, history.Destination), switchuser, switchchannel, eventtime);
                    break;

                case ChannelEventType.DialFailed:
                    // Unlike the callback events, DialFailed keeps the raw Zap result without
                    // conversion and gets an empty SIP response.
                    switchchannelevent = new DialFailed(history.TransferResult, string.Empty, switchuser, switchchannel, eventtime);
                    break;

                case ChannelEventType.TransferSuccessMail:
                    // Only mail channels transferred with BlindExtern yield an event. In every
                    // other case the event stays Empty and the record is skipped.
                    if (switchchannel.IsMail && history.TransferType == Zap.TransferType.BlindExtern)
                    {
                        SwitchUser switchuserdestination1;
                        statemachine.QueueManager.GetSwitchUser(history.Destination.SipTrunk, history.Destination.Extension, switchchannel.ZapChannel.QueueHandler, out switchuserdestination1);

                        switchchannelevent = new TransferSuccess(new Destination(statemachine, history.Destination), history.TransferType, switchuser, switchuserdestination1, switchchannel, eventtime);
                    }
                    break;

                // These types are dropped on purpose: they return false without logging, unlike
                // the default branch.
                case ChannelEventType.Left:
                case ChannelEventType.CallbackOfferListening:
                case ChannelEventType.CallbackConnecting:
                case ChannelEventType.CallbackConnectFailed:
                case ChannelEventType.CallbackUserUnavailable:
                case ChannelEventType.TransferRinging:
                case ChannelEventType.SpySuccess:
                case ChannelEventType.SpyFailed:
                case ChannelEventType.BridgeAnswered:
                case ChannelEventType.MoveExitPause:
                    // cannot be solved with history object
                    break;

                default:
                    Log.LogErrorMiddleLevel("SwitchChannelEvent", "Unhandled Zap.ChannelEventType: " + history.Type);
                    break;
            }

            // Reference comparison with the shared Empty object, since no == operator is defined
            // for this class.
            return !(switchchannelevent == Empty);
        }

        /// <summary>
        /// Retrieves the datetime of creation. In the overload of <see cref="SwitchChannelEvent" /> it is set to the actual datetime by
        /// the constructor. The value might be updated by a call to <see cref="UpdateDateTime" />.
        /// </summary>
        virtual public DateTime Datetime { get { return datetime; } }
        /// <summary>
        /// Retrieves the switchuser in charge of the event. For the basic ForwardToVoicemail event for example, it would be the switchuser who ignores the call.
        /// For a transfer it would be the caller or the person who transfers the call.
        /// </summary>
        public SwitchUser SwitchUser { get { return switchuser; } }
        /// <summary>
        /// Retrieves corresponding switchchannel.
        /// </summary>
        public SwitchChannel SwitchChannel { get { return switchchannel; } }
        /// <summary>
        /// Returns wether the event has been originated by a certain Person.
        /// </summary>
        public bool HasSwitchUser { get { return switchuser != SwitchUser.Empty; } }

        /// <summary>
        /// Initializes the base parameters <see cref="SwitchUser" />, <see cref="SwitchChannel" /> and current <see cref="Datetime" />.
        /// </summary>
        public SwitchChannelEvent(SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime)
        {
            // Every subclass reaches these assignments through a constructor chain. The two-time
            // overloads of the subclasses pass DateTime.Now.
            this.switchuser = switchuser;
            this.switchchannel = switchchannel;
            this.datetime = datetime;
        }

        /// <summary>
        /// Resets the datetime to the current datetime.
        /// </summary>
        public void UpdateDateTime()
        {
            // Uses the local clock with no server offset applied. Because the base CompareTo sorts
            // on this field, calling it can move the event within a sorted list.
            datetime = DateTime.Now;
        }


        #region IComparable<SwitchChannelEvent> Members
        /// <summary>
        /// Compares two events according to <see cref="Datetime" /> in order to generate events with completely different event types.
        /// </summary>
        virtual public int CompareTo(SwitchChannelEvent e)
        {
            // A null argument sorts after this event. The same reference gives 0 without comparing
            // timestamps, and two different events with equal timestamps also give 0.
            if (e == null)
                return -1;
            else if (this == e)
                return 0;
            return this.datetime.CompareTo(e.datetime);
        }

        /// <summary>
        /// Explicit implementation, reachable only through an IEquatable reference. It reports
        /// equality only when both references point to the same object.
        /// </summary>
        bool IEquatable<SwitchChannelEvent>.Equals(SwitchChannelEvent other)
        {
            return this == other;
        }
        #endregion

        #region Subclasses
        /// <summary>
        /// Empty event.
        /// </summary>
        class EmptyEvent : SwitchChannelEvent
        {
            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.Empty; } }
            /// <summary>
            /// Stamped with DateTime.MinValue, so under the base CompareTo it orders before any
            /// event with a later timestamp.
            /// </summary>
            public EmptyEvent() : base(SwitchUser.Empty, SwitchChannel.Empty, DateTime.MinValue)
            { }
        }

        /// <summary>
        /// An event which is issued when a transfer is started. Transfers can also be voicemail-forwardings or internal and external bridges. <see cref="Destination" /> returns the destination of the transfer.
        /// <see cref="SwitchUser" /> and <see cref="Owner" /> both return the user who transfers the call. However, in case of incoming transfers, <see cref="SwitchUser" />
        /// returns the user who receives the transfer while <see cref="Owner" /> continues to return the user who initiates the transfer.
        /// <see cref="InitialState" /> returns the initially assigned transfer state. If the transfer has not yet been aborted or completed, <see cref="State" /> returns the actual
        /// transfer state.
        /// <see cref="IsReceptionistTransfer" /> returns whether the event is a receptionist transfer.
        /// </summary>
        public class TransferTrying : SwitchChannelEvent
        {
            /// <summary>
            /// firststate stays None until State is set for the first time. A TransferTrying that
            /// is never given a State reports an InitialState of None and a State of Transfering.
            /// </summary>
            private TransferState firststate = TransferState.None;
            private TransferState state = TransferState.Transfering;
            private Zap.TransferType transfertype;
            private Destination destination;
            private SwitchUser owner;
            private bool isincomingcall = false;

            public TransferState InitialState { get { return firststate; } }
            public TransferState State {
                get { return state; }
                // Internal setter. Only the first assignment is recorded as the initial state.
                // Example: setting Offering and then Announcing gives an InitialState of Offering
                // and a State of Announcing.
                internal set {
                    state = value; 
                    if (firststate == TransferState.None)
                        firststate = state;
                }
            }
            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.TransferTrying; } }

            public bool IsReceptionistTransfer { get { return SwitchChannelEvent.SolveIsReceptionistTransfer(transfertype); } }
            /// <summary>
            /// Resolves the channel by the args' ZyTag. The user is looked up by username, then by
            /// trunk and extension in that channel's queue handler. Incoming means the own user's
            /// ZapUserID equals ReceivingUser and the resolved user's ZapUserID equals the args'
            /// ZapUserID. The event is stamped with the current time.
            /// </summary>
            internal static TransferTrying FromEventArgs(ChannelTransferEventArgs e, IStateMachine statemachine)
            {
                SwitchChannel switchchannel;
                statemachine.QueueManager.GetSwitchChannel(e.Channel.ZyTag, out switchchannel);

                SwitchUser switchuser = SwitchUser.Empty;
                if (!statemachine.QueueManager.GetSwitchUser(e.Username, out switchuser))       // legacy support for ZAP changes
                    statemachine.QueueManager.GetSwitchUser(e.Destination.SipTrunk, e.Destination.Extension, switchchannel.ZapChannel.QueueHandler, out switchuser);

                return new TransferTrying(new Destination(statemachine, e.Destination), e.TransferType, switchuser, switchchannel,
                 statemachine.CallManager.OwnUser.ZapUserID == e.ReceivingUser && switchuser.ZapUserID == e.ZapUserID);
            }

            public Zap.TransferType TransferType { get { return transfertype; } }
            public Destination Destination { get { return destination; } }
            public SwitchUser Owner { get { return owner; } }
            public bool ísIncomingCall { get { return isincomingcall; } }

            /// <summary>
            /// Updates datetime of event.
            /// </summary>
            public TransferTrying(Destination destination, Zap.TransferType transfertype, SwitchUser switchuser, SwitchChannel switchchannel, bool isIncomingCall) : this(destination, transfertype, switchuser, switchchannel, DateTime.Now, isIncomingCall) { }
            /// <summary>
            /// The owner is read from the channel once, here. The field keeps that object even if
            /// the channel's Owner later returns another one, so Owner can differ from SwitchUser
            /// for incoming transfers.
            /// </summary>
            public TransferTrying(Destination destination, Zap.TransferType transfertype, SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime, bool isIncommingCall)
                : base(switchuser, switchchannel, datetime)
            {
                owner = switchchannel.Owner;
                this.destination = destination;
                this.transfertype = transfertype;
                this.isincomingcall = isIncommingCall;
            }

            public enum TransferState
            {
                /// <summary>
                /// No state has been explicitly specified.
                /// </summary>
                None,
                /// <summary>
                /// Offering state, i.e. destination has not been specified explicitly.
                /// </summary>
                Offering,
                /// <summary>
                /// Regular transfering state. Incoming transfers are set to this state per default and cannot be set to Offering as per official ZAP specification.
                /// </summary>
                Transfering,
                /// <summary>
                /// Announcing state (only regarding extern transfers) which is just set when the remote party has already picked up and announcement playing is in progress.
                /// </summary>
                Announcing
            }

            /// <summary>
            /// Moves attended-queue transfers ahead of other events. Example: A is an
            /// attended-queue transfer at 10:05 and B is a blind transfer at 10:00; A.CompareTo(B)
            /// returns -1 and B.CompareTo(A) returns 1, so A sorts first despite its later time.
            /// Two attended-queue transfers compare by time. The rule applies only when a
            /// TransferTrying is the receiver; the base CompareTo of other events ignores it.
            /// </summary>
            public override int CompareTo(SwitchChannelEvent e)
            {
                if (e != null)
                {
                    if (transfertype == TransferType.AttednedQueue)
                    {
                        if (e is TransferTrying)
                        {
                            TransferTrying te = e as TransferTrying;
                            if (te.transfertype == TransferType.AttednedQueue)
                                return base.CompareTo(e);
                        }
                        // An attended-queue transfer compared against any event that is not itself
                        // an attended-queue TransferTrying, including non-transfer events, sorts
                        // first.
                        return -1;
                    }

                    if (e is TransferTrying)
                    {
                        TransferTrying te = e as TransferTrying;
                        if (te.transfertype == TransferType.AttednedQueue)
                            return 1;
                    }
                }
                return base.CompareTo(e);
            }
        }

        /// <summary>
        /// An event which is issued when a transfer has successfully completed. In the case of an incoming transfer, <see cref="SwitchUser" /> will return the user who received the transfer while
        /// <see cref="SwitchUserDestination" /> returns the user who started the transfer process. In the case of outgoing transfer objects and as in all other event classes, <see cref="SwitchUser" /> will
        /// return the user who started the transfer process while <see cref="SwitchUserDestination" /> will return the user who is meant to receive the transfer if this user is internal.
        /// <see cref="IsReceptionistTransfer" /> returns whether the event is a receptionist transfer.
        /// </summary>
        public class TransferSuccess : SwitchChannelEvent
        {
            /// <summary>
            /// For outgoing transfers this is the receiving internal user. For incoming transfers
            /// it is the user who started the transfer, as the class summary describes.
            /// </summary>
            private SwitchUser switchuserdestination;
            private Zap.TransferType transfertype;
            private Destination destination;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.TransferSuccess; } }

            public bool IsReceptionistTransfer { get { return SwitchChannelEvent.SolveIsReceptionistTransfer(transfertype); } }
            public SwitchUser SwitchUserDestination { get { return switchuserdestination; } }

            /// <summary>
            /// Unlike TransferTrying and TransferFailed, the user is looked up by username only,
            /// with no fallback. The trunk and extension serve only to resolve the destination
            /// user. The event is stamped with the current time.
            /// </summary>
            internal static TransferSuccess FromEventArgs(ChannelTransferEventArgs e, IStateMachine statemachine)
            {
                SwitchChannel switchchannel;
                statemachine.QueueManager.GetSwitchChannel(e.Channel.ZyTag, out switchchannel);

                SwitchUser switchuser;
                statemachine.QueueManager.GetSwitchUser(e.Username, out switchuser);

                SwitchUser switchuserdestination;
                statemachine.QueueManager.GetSwitchUser(e.Destination.SipTrunk, e.Destination.Extension, switchchannel.ZapChannel.QueueHandler, out switchuserdestination);

                return new TransferSuccess(new Destination(statemachine, e.Destination), e.TransferType, switchuser, switchuserdestination, switchchannel);
            }

            public TransferType TransferType { get { return transfertype; } }
            public Destination Destination { get { return destination; } }
            /// <summary>
            /// Delegates to the full constructor with DateTime.Now.
            /// </summary>
            public TransferSuccess(Destination destination, Zap.TransferType transfertype, SwitchUser switchuser, SwitchUser destinationuser, SwitchChannel switchchannel) : this(destination, transfertype, switchuser, destinationuser, switchchannel, DateTime.Now) { }
            public TransferSuccess(Destination destination, Zap.TransferType transfertype, SwitchUser switchuser, SwitchUser switchuserdestination, SwitchChannel switchchannel, DateTime datetime)
                : base(switchuser, switchchannel, datetime)
            {
                this.destination = destination;
                this.transfertype = transfertype;
                this.switchuserdestination = switchuserdestination;
            }
        }

        /// <summary>
        /// An event which is issued when a transfer has failed unexpectedly, i.e. when the transfer has not been aborted. <see cref="Reason" /> returns the result of the transfer while <see cref="Destination" />
        /// returns the destination of the transfer. <see cref="TransferType" /> returns the transfer type.
        /// <see cref="IsReceptionistTransfer" /> returns whether the event is a receptionist transfer,
        /// </summary>
        public class TransferFailed : SwitchChannelEvent
        {
            private Destination destination;
            private Zap.TransferType transfertype;
            private Zap.ChannelTransferResult reason;
            /// <summary>
            /// Raw SIP response text. It is empty when the event comes from history records or from
            /// a bridge failure.
            /// </summary>
            public readonly string SipResponse;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.TransferFailed; } }

            /// <summary>
            /// Built once, when the type is first initialized, from the empty state machine, a
            /// default Zap destination, empty user and empty channel. Its Datetime is the local
            /// time at that initialization.
            /// </summary>
            public static readonly TransferFailed EmptyTransferFailed = new TransferFailed(new Destination(StateMachine.Empty, new Zap.Destination()), (Zap.TransferType)(-1), Zap.ChannelTransferResult.Busy, string.Empty, SwitchUser.Empty, SwitchChannel.Empty);

            public bool IsReceptionistTransfer { get { return SwitchChannelEvent.SolveIsReceptionistTransfer(transfertype); } }

            /// <summary>
            /// Uses the same user lookup and fallback as TransferTrying. It keeps the args' result
            /// and SIP response and stamps the current time.
            /// </summary>
            internal static TransferFailed FromEventArgs(TransferFailedEventArgs e, IStateMachine statemachine)
            {
                SwitchChannel switchchannel;
                statemachine.QueueManager.GetSwitchChannel(e.Channel.ZyTag, out switchchannel);

                SwitchUser switchuser;
                if (!statemachine.QueueManager.GetSwitchUser(e.Username, out switchuser))
                    statemachine.QueueManager.GetSwitchUser(e.Destination.SipTrunk, e.Destination.Extension, switchchannel.ZapChannel.QueueHandler, out switchuser);

                return new TransferFailed(new Destination(statemachine, e.Destination), e.TransferType, e.Result, e.SipResponse, switchuser, switchchannel, DateTime.Now);
            }

            public Destination Destination { get { return destination; } }
            public Zap.TransferType TransferType { get { return transfertype; } }
            public Zap.ChannelTransferResult Reason { get { return reason; } }
            public TransferFailed(Destination destination, Zap.TransferType transfertype, Zap.ChannelTransferResult reason, string sipresponse, SwitchUser switchuser, SwitchChannel switchchannel) : this(destination, transfertype, reason, sipresponse, switchuser, switchchannel, DateTime.Now) { }
            public TransferFailed(Destination destination, Zap.TransferType transfertype, Zap.ChannelTransferResult reason, string sipresponse, SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime)
                : base(switchuser, switchchannel, datetime)
            {
                this.destination = destination;
                this.transfertype = transfertype;
                this.reason = reason;
                SipResponse = sipresponse;
            }
        }

        public class CallbackOfferTrying : SwitchChannelEvent
        {
            /// <summary>
            /// An alias for the base SwitchUser. FromEventArgs sets that to the connection
            /// manager's own user, so the offer destination is the local user.
            /// </summary>
            public SwitchUser Destination { get { return this.SwitchUser; } }

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.CallBackOfferTrying; } }

            /// <summary>
            /// Resolves the channel by ZyTag and assigns the event to the connection manager's own
            /// user rather than to a user named in the channel detail.
            /// </summary>
            internal static CallbackOfferTrying FromEventArgs(ChannelDetail d, IConnectionManager connectionmanager, IQueueManager queuemanager)
            {
                SwitchChannel switchchannel;
                queuemanager.GetSwitchChannel(d.Channel.ZyTag, out switchchannel);

                return new CallbackOfferTrying(connectionmanager.OwnUser, switchchannel);
            }

            public CallbackOfferTrying(SwitchUser switchuser, SwitchChannel switchchannel) : this(switchuser, switchchannel, DateTime.Now) { }
            public CallbackOfferTrying(SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime) : base(switchuser, switchchannel, datetime) { }
        }

        public class CallbackOfferAccepted : SwitchChannelEvent
        {
            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.CallBackOfferAccepted; } }

            /// <summary>
            /// Same construction as CallbackOfferTrying: own user, channel resolved by ZyTag,
            /// current time.
            /// </summary>
            internal static CallbackOfferAccepted FromEventArgs(ChannelDetail d, IConnectionManager connectionmanager, IQueueManager queuemanager)
            {
                SwitchChannel switchchannel;
                queuemanager.GetSwitchChannel(d.Channel.ZyTag, out switchchannel);

                return new CallbackOfferAccepted(connectionmanager.OwnUser, switchchannel);
            }

            public CallbackOfferAccepted(SwitchUser switchuser, SwitchChannel switchchannel) : this(switchuser, switchchannel, DateTime.Now) { }
            public CallbackOfferAccepted(SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime) : base(switchuser, switchchannel, datetime) { }
        }

        public class CallbackOfferFailed : SwitchChannelEvent
        {
            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.CallBackOfferFailed; } }

            /// <summary>
            /// Same construction as the other offer events: own user, channel resolved by ZyTag,
            /// current time.
            /// </summary>
            internal static CallbackOfferFailed FromEventArgs(ChannelDetail d, IConnectionManager connectionmanager, IQueueManager queuemanager)
            {
                SwitchChannel switchchannel;
                queuemanager.GetSwitchChannel(d.Channel.ZyTag, out switchchannel);

                return new CallbackOfferFailed(connectionmanager.OwnUser, switchchannel);
            }

            public CallbackOfferFailed(SwitchUser switchuser, SwitchChannel switchchannel) : this(switchuser, switchchannel, DateTime.Now) { }
            public CallbackOfferFailed(SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime) : base(switchuser, switchchannel, datetime) { }

        }

        public class CallbackDial : SwitchChannelEvent
        {
            /// <summary>
            /// Set once, in the constructor, through Convert, so Zap's NoAnswer is stored as the
            /// callback status NoAnswer.
            /// </summary>
            public readonly SwitchChannelCallbackStatusResult Reason;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.CallBackDial; } }
            public CallbackDial(SwitchUser switchuser, SwitchChannel switchchannel, Zap.ChannelTransferResult reason) : this(switchuser, switchchannel, reason, DateTime.Now) { }
            public CallbackDial(SwitchUser switchuser, SwitchChannel switchchannel, Zap.ChannelTransferResult reason, DateTime datetime) : base(switchuser, switchchannel, datetime) { Reason = Convert(reason);  }
        }

        public class CallbackRescedule : SwitchChannelEvent
        {
            /// <summary>
            /// Converted the same way as CallbackDial's Reason; any result other than Busy,
            /// NoAnswer and Success becomes Other.
            /// </summary>
            public readonly SwitchChannelCallbackStatusResult Reason;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.CallBackResceduled; } }
            public CallbackRescedule(SwitchUser switchuser, SwitchChannel switchchannel, Zap.ChannelTransferResult reason) : this(switchuser, switchchannel, reason, DateTime.Now) { }
            public CallbackRescedule(SwitchUser switchuser, SwitchChannel switchchannel, Zap.ChannelTransferResult reason, DateTime datetime) : base(switchuser, switchchannel, datetime) { Reason = Convert(reason); }
        }

        public class CallbackResolved : SwitchChannelEvent
        {
            /// <summary>
            /// Converted the same way as the other callback reasons.
            /// </summary>
            public readonly SwitchChannelCallbackStatusResult Reason;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.CallBackResolved; } }
            public CallbackResolved(SwitchUser switchuser, SwitchChannel switchchannel, Zap.ChannelTransferResult reason) : this(switchuser, switchchannel, reason, DateTime.Now) { }
            public CallbackResolved(SwitchUser switchuser, SwitchChannel switchchannel, Zap.ChannelTransferResult reason, DateTime datetime) : base(switchuser, switchchannel, datetime) { Reason = Convert(reason); }
        }

        public class CallbackOfferListening : SwitchChannelEvent
        {
            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.CallBackOfferListening; } }

            /// <summary>
            /// Takes the own user from statemachine.ConnectionManager, whereas the offer events
            /// receive an IConnectionManager directly. The channel is supplied by the caller.
            /// </summary>
            internal static CallbackOfferListening FromEventArgs(SwitchChannel switchchannel, IStateMachine statemachine)
            {
                return new CallbackOfferListening(statemachine.ConnectionManager.OwnUser, switchchannel, DateTime.Now);
            }

            public CallbackOfferListening(SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime) : base(switchuser, switchchannel, datetime) { }
        }

        /// <summary>
        /// Bridge success event.
        /// </summary>
        public class BridgeSuccess : TransferSuccess
        {
            /// <summary>
            /// ZyTags of the two bridged channels as given by the bridge args. They are empty when
            /// the event is built from history.
            /// </summary>
            private string zyTag1;
            private string zyTag2;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.BridgeSuccess; } }

            /// <summary>
            /// The user is resolved from the first channel's Zap username and the destination from
            /// that channel's receiver. Both channel tags are kept.
            /// </summary>
            internal static BridgeSuccess FromEventArgs(Zap.BridgedEventArgs e, SwitchChannel switchchannel, IStateMachine statemachine)
            {
                SwitchUser switchuser;
                statemachine.QueueManager.GetSwitchUser(e.Channel1.ZapUsername, out switchuser);

                return new BridgeSuccess(switchuser, switchchannel, new Destination(statemachine, e.Channel1.Receiver), e.Channel1.ZyTag, e.Channel2.ZyTag);
            }

            public string ZyTag1 { get { return zyTag1; } }
            public string ZyTag2 { get { return zyTag2; } }

            /// <summary>
            /// Forces BlindExtern and an empty destination user, so IsReceptionistTransfer is
            /// always true and SwitchUserDestination is always SwitchUser.Empty. The timestamp is
            /// the current time.
            /// </summary>
            public BridgeSuccess(SwitchUser switchuser, SwitchChannel switchchannel, Destination dest, string zytag1, string zytag2) : base(dest, Zap.TransferType.BlindExtern, switchuser, SwitchUser.Empty, switchchannel)
            {
                this.zyTag1 = zytag1;
                this.zyTag2 = zytag2;
            }
        }

        /// <summary>
        /// Bridge failed event.
        /// </summary>
        public class BridgeFailed : TransferFailed
        {
            /// <summary>
            /// Tags of the two channels, kept alongside the inherited failure details.
            /// </summary>
            private string zyTag1;
            private string zyTag2;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.BridgeFailed; } }

            /// <summary>
            /// Takes no channel argument. The user comes from the first channel's Zap username, and
            /// the result from the bridge args.
            /// </summary>
            internal static BridgeFailed FromEventArgs(Zap.BridgedEventArgs e, IStateMachine statemachine)
            {
                SwitchUser switchuser;
                statemachine.QueueManager.GetSwitchUser(e.Channel1.ZapUsername, out switchuser);

                return new BridgeFailed(switchuser, new Destination(statemachine, e.Channel1.Receiver), e.Channel1.ZyTag, e.Channel2.ZyTag, e.Result);
            }

            public string ZyTag1 { get { return zyTag1; } }
            public string ZyTag2 { get { return zyTag2; } }

            /// <summary>
            /// Forces BlindExtern, an empty SIP response and SwitchChannel.Empty, so SwitchChannel
            /// never identifies a real channel for a bridge failure. The timestamp is the current
            /// time.
            /// </summary>
            public BridgeFailed(SwitchUser switchuser, Destination dest, string zytag1, string zytag2, Zap.ChannelTransferResult result) : base(dest, Zap.TransferType.BlindExtern, result, string.Empty, switchuser, SwitchChannel.Empty)
            {
                this.zyTag1 = zytag1;
                this.zyTag2 = zytag2;
            }
        }

        /// <summary>
        /// Dial from trying
        /// </summary>
        public class DialFromTrying : SwitchChannelEvent
        {
            private Destination origination;
            private Destination destination;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.DialTrying; } }

            /// <summary>
            /// Looks up user and channel independently, by username and by ZyTag. Origination and
            /// destination are taken directly from the dial args, unlike the history path, which
            /// uses the user's own destination.
            /// </summary>
            internal static DialFromTrying FromEventArgs(Zap.ChannelDialEventArgs e, IStateMachine statemachine)
            {
                SwitchUser switchuser;
                statemachine.QueueManager.GetSwitchUser(e.Username, out switchuser);

                SwitchChannel switchchannel;
                statemachine.QueueManager.GetSwitchChannel(e.Channel.ZyTag, out switchchannel);
                
                return new DialFromTrying(new Destination(statemachine, e.Origination), new Destination(statemachine, e.Destination), switchuser, switchchannel);
            }

            public Destination Origination { get { return origination; } }

            public Destination Destination { get { return destination; } }

            public DialFromTrying(Destination origination, Destination destination, SwitchUser switchuser, SwitchChannel switchchannel) : this(origination, destination, switchuser, switchchannel, DateTime.Now) { }
            public DialFromTrying(Destination origination, Destination destination, SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime) : base(switchuser, switchchannel, datetime) 
            {
                this.origination = origination;
                this.destination = destination;
            }
        }

        /// <summary>
        /// Dial trying
        /// </summary>
        public class DialTrying : SwitchChannelEvent
        {
            private Destination origination;
            private Destination destination;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.DialTrying; } }

            /// <summary>
            /// Same construction as DialFromTrying but yields a DialTrying instance; both report
            /// the DialTrying event type.
            /// </summary>
            internal static DialTrying FromEventArgs(Zap.ChannelDialEventArgs e, IStateMachine statemachine)
            {
                SwitchUser switchuser;
                statemachine.QueueManager.GetSwitchUser(e.Username, out switchuser);

                SwitchChannel switchchannel;
                statemachine.QueueManager.GetSwitchChannel(e.Channel.ZyTag, out switchchannel);

                return new DialTrying(new Destination(statemachine, e.Origination), new Destination(statemachine, e.Destination), switchuser, switchchannel);
            }

            public Destination Origination { get { return origination; } }
            
            public Destination Destination { get { return destination; } }

            public DialTrying(Destination origination, Destination destination, SwitchUser switchuser, SwitchChannel switchchannel) : this(origination, destination, switchuser, switchchannel, DateTime.Now) { }
            public DialTrying(Destination origination, Destination destination, SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime) : base(switchuser, switchchannel, datetime) 
            {
                this.origination = origination;
                this.destination = destination;
            }
        }

        /// <summary>
        /// Dial success
        /// </summary>
        public class DialSuccess : SwitchChannelEvent
        {
            private Destination origination;
            private Destination destination;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.DialSuccess; } }

            /// <summary>
            /// Same lookup pattern as the other dial factories, stamped with the current time.
            /// </summary>
            internal static DialSuccess FromEventArgs(Zap.ChannelDialEventArgs e, IStateMachine stateMachine)
            {
                SwitchUser switchuser;
                stateMachine.QueueManager.GetSwitchUser(e.Username, out switchuser);

                SwitchChannel switchchannel;
                stateMachine.QueueManager.GetSwitchChannel(e.Channel.ZyTag, out switchchannel);

                return new DialSuccess(new Destination(stateMachine, e.Origination), new Destination(stateMachine, e.Destination), switchuser, switchchannel);
            }

            public Destination Origination { get { return origination; } }
            public Destination Destination { get { return destination; } }

            public DialSuccess(Destination origination, Destination destination, SwitchUser switchuser, SwitchChannel switchchannel) : this(origination, destination, switchuser, switchchannel, DateTime.Now) { }
            public DialSuccess(Destination origination, Destination destination, SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime) : base(switchuser, switchchannel, datetime) 
            {
                this.origination = origination;
                this.destination = destination;
            }
        }

        /// <summary>
        /// DialFailed event.
        /// </summary>
        public class DialFailed : SwitchChannelEvent
        {
            public readonly string SipResponse;

            private Zap.ChannelTransferResult reason;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.DialFailed; } }

            /// <summary>
            /// Receives the queue manager directly instead of the state machine; it keeps the args'
            /// result and SIP response.
            /// </summary>
            internal static DialFailed FromEventArgs(Zap.DialFailedEventArgs e, IQueueManager queuemanager)
            {
                SwitchUser switchuser;
                queuemanager.GetSwitchUser(e.Username, out switchuser);

                SwitchChannel switchchannel;
                queuemanager.GetSwitchChannel(e.Channel.ZyTag, out switchchannel);

                return new DialFailed(e.Result, e.SipResponse, switchuser, switchchannel, DateTime.Now);
            }

            public Zap.ChannelTransferResult Reason { get { return reason; } }
            public DialFailed(Zap.ChannelTransferResult reason, string sipresponse, SwitchUser switchuser, SwitchChannel switchchannel) : this(reason, sipresponse, switchuser, switchchannel, DateTime.Now) { }
            public DialFailed(Zap.ChannelTransferResult reason, string sipresponse, SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime) : base(switchuser, switchchannel, datetime) 
            {
                this.reason = reason;
                this.SipResponse = sipresponse;
            }
        }

        /// <summary>
        /// Event when spy remote party is ringing.
        /// </summary>
        public class SpyRinging : SwitchChannelEvent
        {
            private Destination destination;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.SpyRinging; } }

            /// <summary>
            /// User and channel come from the nested channel of the spy args. The destination is
            /// rebuilt from the args' FromDestination trunk and extension.
            /// </summary>
            internal static SpyRinging FromEventArgs(Zap.SpyEventArgs e, IStateMachine statemachine)
            {
                SwitchUser switchuser;
                statemachine.QueueManager.GetSwitchUser(e.Channel.Channel.ZapUsername, out switchuser);

                SwitchChannel switchchannel;
                statemachine.QueueManager.GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel);

                return new SpyRinging(new Destination(statemachine, e.FromDestination.SipTrunk, e.FromDestination.Extension), switchuser, switchchannel, DateTime.Now);
            }

            public Destination Destination { get { return destination; } }


            public SpyRinging(Destination destination, SwitchUser switchuser, SwitchUser destinationuser, SwitchChannel switchchannel) : this(destination, switchuser, switchchannel, DateTime.Now) { }
            /// <summary>
            /// Every spy event uses the base fields plus a single destination; the overloads with a
            /// current time delegate here.
            /// </summary>
            public SpyRinging(Destination destination, SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime) : base(switchuser, switchchannel, datetime) 
            {
                this.destination = destination;
            }   
        }

        /// <summary>
        /// Event when trying to spy.
        /// </summary>
        public class SpyTrying : SwitchChannelEvent
        {
            private Destination destination;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.SpyTrying; } }

            /// <summary>
            /// Same construction as SpyRinging, with only the event type differing.
            /// </summary>
            internal static SpyTrying FromEventArgs(Zap.SpyEventArgs e, IStateMachine statemachine)
            {
                SwitchUser switchuser;
                statemachine.QueueManager.GetSwitchUser(e.Channel.Channel.ZapUsername, out switchuser);

                SwitchChannel switchchannel;
                statemachine.QueueManager.GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel);

                return new SpyTrying(new Destination(statemachine, e.FromDestination.SipTrunk, e.FromDestination.Extension), switchuser, switchchannel, DateTime.Now);
            }

            public Destination Destination { get { return destination; } }


            public SpyTrying(Destination destination, SwitchUser switchuser, SwitchUser destinationuser, SwitchChannel switchchannel) : this(destination, switchuser, switchchannel, DateTime.Now) { }
            public SpyTrying(Destination destination, SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime) : base(switchuser, switchchannel, datetime) 
            {
                this.destination = destination;
            }   
        }

        /// <summary>
        /// Event when spy succeeded.
        /// </summary>
        public class SpySucceeded : SwitchChannelEvent
        {
            private Destination destination;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.SpySucceeded; } }

            /// <summary>
            /// Same construction as the other spy events.
            /// </summary>
            internal static SpySucceeded FromEventArgs(Zap.SpyEventArgs e, IStateMachine statemachine)
            {
                SwitchUser switchuser;
                statemachine.QueueManager.GetSwitchUser(e.Channel.Channel.ZapUsername, out switchuser);

                SwitchChannel switchchannel;
                statemachine.QueueManager.GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel);

                return new SpySucceeded(new Destination(statemachine, e.FromDestination.SipTrunk, e.FromDestination.Extension), switchuser, switchchannel, DateTime.Now);
            }

            public Destination Destination { get { return destination; } }


            public SpySucceeded(Destination destination, SwitchUser switchuser, SwitchChannel switchchannel) : this(destination, switchuser, switchchannel, DateTime.Now) { }
            public SpySucceeded(Destination destination, SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime) : base(switchuser, switchchannel, datetime) 
            {
                this.destination = destination;
            }   
        }

        /// <summary>
        /// Event when spy failed.
        /// </summary>
        public class SpyFailed : SwitchChannelEvent
        {
            private Destination destination;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.SpyFailed; } }

            /// <summary>
            /// Same construction as the other spy events, stamped with the current time.
            /// </summary>
            internal static SpyFailed FromEventArgs(Zap.SpyEventArgs e, IStateMachine statemachine)
            {
                SwitchUser switchuser;
                statemachine.QueueManager.GetSwitchUser(e.Channel.Channel.ZapUsername, out switchuser);

                SwitchChannel switchchannel;
                statemachine.QueueManager.GetSwitchChannel(e.Channel.Channel.ZyTag, out switchchannel);

                return new SpyFailed(new Destination(statemachine, e.FromDestination.SipTrunk, e.FromDestination.Extension), switchuser, switchchannel, DateTime.Now);
            }

            public Destination Destination { get { return destination; } }


            public SpyFailed(Destination destination, SwitchUser switchuser, SwitchUser destinationuser, SwitchChannel switchchannel) : this(destination, switchuser, switchchannel, DateTime.Now) { }
            public SpyFailed(Destination destination, SwitchUser switchuser, SwitchChannel switchchannel, DateTime datetime) : base(switchuser, switchchannel, datetime) 
            {
                this.destination = destination;
            }
        }

        /// <summary>
        /// An event which is issued when a call is enqueued, i.e. put into <see cref="SwitchQueue">queue</see>.
        /// </summary>
        public class Enqueued : SwitchChannelEvent
        {
            private SwitchQueue switchqueue;
            private SwitchChannelQueueLink link;

            public override SwitchChannelEventType EventType { get { return SwitchChannelEventType.Enqueued; } }

            /// <summary>
            /// The link is supplied by the caller and not derived from the args. The user is
            /// resolved from the channel's Zap username and the queue from the queue name.
            /// </summary>
            internal static Enqueued FromEventArgs(ChannelJoinedQueueEventArgs e, SwitchChannelQueueLink link, IQueueManager queuemanager)
            {
                SwitchUser user;
                queuemanager.GetSwitchUser(e.Channel.ZapUsername, out user);

                SwitchQueue switchqueue;
                queuemanager.GetSwitchQueue(e.Queuename, out switchqueue);

                return new Enqueued(switchqueue, user, link, DateTime.Now);
            }

            /// <summary>
            /// Returns the switchqueue in which the call has been enqueued.
            /// </summary>
            public SwitchQueue SwitchQueue { get { return switchqueue; } }
            public SwitchChannelQueueLink QueueLink { get { return link; } }
            public Enqueued(SwitchQueue switchqueue, SwitchUser switchuser, SwitchChannelQueueLink link) : this(switchqueue, switchuser, link, DateTime.Now) { }
            /// <summary>
            /// The base channel is read from link.SwitchChannel before the body runs, so a null
            /// link throws a NullReferenceException here.
            /// </summary>
            public Enqueued(SwitchQueue switchqueue, SwitchUser switchuser, SwitchChannelQueueLink link, DateTime datetime)
                : base(switchuser, link.SwitchChannel, datetime)
            {
                this.switchqueue = switchqueue;
                this.link = link;
            }
        }

        
        #endregion
    }
}
