using System;
using Zap;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    /// Class describing what we currently know of a call through the required Zap.Channel and attributes identifying the caller and the state machine.
    /// Channels get "forwarded" between queues.
    /// Channels are maintained from state to state, so there is a place to store extra information.
    /// </summary>
    public class SwitchChannel : IDisposable, IEquatable<SwitchChannel>
    {
        private int instanceId;
        IStateMachine statemachine = null;
        Zap.Channel zapchannel = null;
        static string logId = "SwitchChannel";
        Zap.NumberInfo zapChannelNumberInfo = new Zap.NumberInfo();
        bool doneLookup = false;
        bool hasAnyInfo = false;

        public bool DoneLookup
        {
            get { return doneLookup; }
        }

        public bool HasAnyInfo
        {
            get { return hasAnyInfo; }
        }

        // Set when channel is accepted
        bool previouslyOwned = false;
        public bool PreviouslyOwned
        {
            get { return previouslyOwned; }
            set { previouslyOwned = value; }
        }
        
        // Set when doing CallBack. 
        // Same as .ZapToNumber, but when later changed will not destroy the callback feature
        string newCallbackExtension = "";
        public string NewCallbackExtension
        {
            get { return newCallbackExtension; }
            set { newCallbackExtension = value; }
        }

        #region Static Properties and Functions

        public static string dayLetter = "d"; // for e.g. "1d 12:00:00" for one day and 12 hours

        /// <summary>
        /// This formats a duration as [Nd ]HH:MM:SS, dropping the hours part when there are no
        /// hours. For example, 90 s gives "01:30", 3725 s gives "01:02:05", and 1 day 2 h 3 min 4 s
        /// gives "1d 02:03:04". A zero or negative span gives "00:00".
        /// </summary>
        public static void BuildTime(TimeSpan span, StringBuilder stringbuilder)
        {
            if (span > TimeSpan.Zero)
            {
                if (span.TotalDays > 1)
                {
                    int days = (int)Math.Floor(span.TotalDays);
                    stringbuilder.Append(days).Append(dayLetter).Append(" ");
                }
                // hours are shown when there are days or hours, e.g. 1d 01:11:02
                if (span.TotalDays > 1 || span.Hours > 0)
                {
                    if (span.Hours < 10)
                    {
                        stringbuilder.Append("0");
                    }
                    stringbuilder.Append(span.Hours);
                    stringbuilder.Append(":");
                }
                if (span.Minutes < 10)
                {
                    stringbuilder.Append("0"); // precede with zero if one digit
                }
                stringbuilder.Append(span.Minutes);
                stringbuilder.Append(":");
                if (span.Seconds < 10)
                {
                    stringbuilder.Append("0"); // precede with zero if one digit
                }
                stringbuilder.Append(span.Seconds);
            }
            else
            {
                stringbuilder.Append("00:00");
            }
        }
        #endregion Static Properties and Functions
        
        public int InstanceId
        {
            get { return instanceId; }
        }
        Destination origcallernumber = Destination.Empty;
        public Destination OrigCallerNumber
        {
            get { return origcallernumber; }
        }

        /// <summary>
        /// The CallState changes from one object to another when the switch releases a new version of ZapChannel. 
        /// If a different instance of this object is created, the CallState may be smart. Not guaranteedly though. Be smart with this.
        /// </summary>    
        SwitchChannelCallState callstate = SwitchChannelCallState.NotSolved;
        /// <summary>
        /// The state is resolved lazily from the tail of the history and cached in callstate.
        /// AddHistory resets the cache to NotSolved, so the next read re-evaluates. Once resolved,
        /// even to Unknown, the value is reused until another event is added.
        /// </summary>
        public SwitchChannelCallState CallState
        {
            get
            {
                // The checks run from most to least specific. Each GetHistoryStateAs overload
                // matches the last events exactly, with the first type being the newest.
                // Reordering the branches changes which state wins when several tail patterns
                // could apply.
                if (callstate == SwitchChannelCallState.NotSolved)
                {
                    // An offering channel is reported as Transferring whatever its history holds.
                    if (IsOffering)
                    {
                        callstate = SwitchChannelCallState.Transferring;
                    }
                    // was called or has been, handled 
                    else
                    {
                        SwitchChannelEvent.TransferTrying theTransferTrying;
                        SwitchChannelEvent.Enqueued theEnqueued; // was camped or called
                        // The newest event is TransferTrying, so a transfer or camp is still in
                        // progress. The transfer type decides between Camped and Transferring.
                        if (GetHistoryStateAs(out theTransferTrying))
                        {
                            if (theTransferTrying.TransferType == TransferType.Camping)
                            {
                                callstate = SwitchChannelCallState.Camped;
                            }
                            else
                            {
                                callstate = SwitchChannelCallState.Transferring;
                            }
                        }
                        else
                        {
                            SwitchChannelEvent.TransferTrying suspiciousTransferTrying;
                            SwitchChannelEvent.TransferFailed theTransferFailed;
                            // The newest event is Enqueued and the one before it is
                            // TransferFailed, meaning the channel came back to a queue after a
                            // failed transfer or camp.
                            if (GetHistoryStateAs(out theEnqueued, out theTransferFailed))
                            {
                                if (theTransferFailed.TransferType == TransferType.Camping)
                                {
                                    // Only a failed camp with the TNSuf reason counts as returned.
                                    // Any other camp failure reason gives CampedFailed.
                                    if (theTransferFailed.Reason == ChannelTransferResult.TNSuf) // returned without this being cancelled
                                    {
                                        // This can happen when someone camps to a busy and there is a call to be offered... 
                                        callstate = SwitchChannelCallState.CampedReturned;
                                    }
                                    else
                                    {
                                        callstate = SwitchChannelCallState.CampedFailed;
                                    }
                                }
                                else
                                {
                                    callstate = SwitchChannelCallState.TransferFailed;
                                }
                            }
                            else if (GetHistoryStateAs(out theEnqueued))
                            {
                                callstate = SwitchChannelCallState.NewCall;
                                if (theEnqueued.SwitchQueue.IsParkQueue)
                                {
                                    callstate = SwitchChannelCallState.Parked;
                                }
                                else if (ZapToNumber != theEnqueued.SwitchQueue.QueueNumber)
                                {
                                    callstate = SwitchChannelCallState.OtherQueue;
                                }
                            }
                            else
                            {
                                SwitchChannelEvent.TransferSuccess theTransferSuccess;
                                // This matches, newest first, TransferSuccess, TransferTrying,
                                // Enqueued, TransferFailed. It is taken only when the trying was
                                // not a plain transfer, and the earlier failure's type then picks
                                // CampedReturned or TransferFailed.
                                if (GetHistoryStateAs(out theTransferSuccess, out theTransferTrying, out theEnqueued, out theTransferFailed) &&
                                    theTransferTrying.TransferType != TransferType.Transfer)
                                {
                                    if (theTransferFailed.TransferType == TransferType.Camping)
                                    {
                                        callstate = SwitchChannelCallState.CampedReturned;
                                    }
                                    else
                                    {
                                        callstate = SwitchChannelCallState.TransferFailed;
                                    }
                                }
                                else if (GetHistoryStateAs(out theTransferSuccess, out theTransferTrying, out suspiciousTransferTrying))
                                {
                                    if (suspiciousTransferTrying.TransferType == TransferType.Camping)
                                    {
                                        callstate = SwitchChannelCallState.CampedWithdrawed;
                                    }
                                    else
                                    {
                                        callstate = SwitchChannelCallState.TransferWithdrawed;
                                    }
                                }
                                else if (GetHistoryStateAs(out theTransferSuccess, out theTransferTrying))
                                {
                                    if (theTransferTrying.TransferType == TransferType.Camping)
                                    {
                                        callstate = SwitchChannelCallState.CampedTransferred;
                                    }
                                    else
                                    {
                                        callstate = SwitchChannelCallState.Transferred;
                                    }
                                }
                                else if (HasHistoryState<SwitchChannelEvent.TransferSuccess>())
                                {
                                    callstate = SwitchChannelCallState.Transferred; // partial history?
                                }
                            }
                        }
                    }
                    // Unknown is stored so that an unmatched history is not searched again until
                    // the history changes.
                    if (callstate == SwitchChannelCallState.NotSolved) callstate = SwitchChannelCallState.Unknown;
                }
                return callstate;
            }
        }

        protected IStateMachine StateMachine
        {
            get { return statemachine; }
        }

        /// <summary>
        /// Returns true if a callback number is set on the channel.
        /// </summary>
        public bool IsCallback
        {
            get { return !string.IsNullOrEmpty(ZapCallbackNumber); }
        }

        // Only works if isCallback is true
        public bool IsAccepted
        {
            get { return IsCallback && statemachine.QueueManager.IsAccepted(this); }
        }

        public bool IsAcceptedMail
        {
            get { return IsMail && statemachine.QueueManager.IsAccepted(this); }
        }

        /// <summary>
        /// Returns true if zaptype is mail
        /// </summary>
        public bool IsMail
        {
            get { return zapchannel.ChannelType == ChannelType.Email; }
        }

        /// <summary>
        /// Returns true if zaptype is social
        /// </summary>
        public bool IsSocial
        {
            get { return zapchannel.ChannelType == ChannelType.Social; }
        }

        /// <summary>
        /// Returns true if zaptype is chat
        /// </summary>
        public bool IsChat
        {
            get { return zapchannel.ChannelType == ChannelType.Chat || zapchannel.ChannelType == ChannelType.OutgoingChat; }
        }

        /// <summary>
        /// Returns true if the callback tag is set, and the channel is outgoing
        /// </summary>
        public bool IsCallbackResult
        {
            get { return !String.IsNullOrEmpty(ZapCallbackZyTag) && ZapIsOutgoing; }
        }

        // Note: The SwitchChannel.ZapChannel.ToNumber is set to the number of the service station, which does make sense..
        public bool IsCallbackListenResult
        {
            get { return !String.IsNullOrEmpty(ZapCallbackZyTag) && !ZapIsOutgoing; }
        }

        /// <summary>
        /// Use for the own channel.
        /// </summary>
        public bool Exists
        {
            get { return statemachine.QueueManager.SwitchChannelExists(this); }
        }

        List<SwitchChannelEvent> history = new List<SwitchChannelEvent>();
        /// <summary>
        /// Retrieves the current history as an array.
        /// </summary>
        /// <returns></returns>
        public SwitchChannelEvent[] History
        {
            get { return history.ToArray(); }
        }

        /// <summary>
        /// Retrieves the number of entries in the history
        /// </summary>
        /// <returns></returns>
        public int HistoryCount
        {
            get { return history.Count; }
        }

        /// <summary>
        /// Returns true if this has any history
        /// </summary>
        public bool HasHistory
        {
            get { return HistoryCount > 0; }
        }

        /// <summary>
        /// Returns the earliest history entry
        /// </summary>
        public SwitchChannelEvent FirstHistory
        {
            get
            {
                if (history.Count > 0)
                {
                    return history[0];
                }
                return Switch.SwitchChannelEvent.Empty;
            }
        }

        /// <summary>
        /// Returns the last/latest/most recent history entry
        /// </summary>
        public SwitchChannelEvent LastHistory
        {
            get
            {
                if (history.Count > 0)
                {
                    return history[history.Count - 1];
                }
                return Switch.SwitchChannelEvent.Empty;
            }
        }

        private static int _instancecounter = 1;
        public static readonly SwitchChannel Empty = new SwitchChannel(new Zap.Channel(), StateMachine.Empty);
        int instancecount = _instancecounter++;
        public int InstanceNumber
        {
            get { return instancecount; }
        }
        string lastowner = string.Empty;

        /// <summary>
        /// This is true only while the newest event is a TransferTrying.
        /// </summary>
        public bool InTransfer
        {
            get { return HasHistory && LastHistoryIs<Switch.SwitchChannelEvent.TransferTrying>(); }
        }

        public bool Enqueued
        {
            get { return HasHistory && LastHistoryIs<Switch.SwitchChannelEvent.Enqueued>(); }
        }

        /// <summary>
        /// Quick&Dirty
        /// </summary>
        public Zap.Channel ZapChannel
        {
            get { return zapchannel; }
        }

        public virtual string ZapToNumber
        {
            get { return zapchannel.ToNumber; }
        }

        public virtual Zap.Destination ZapReceiver
        {
            get { return zapchannel.Receiver; }
        }

        public virtual string ZapCallbackZyTag
        {
            get { return zapchannel.CallbackZyTag; }
        }

        public virtual string ZapCallbackNumber
        {
            get { return zapchannel.CallbackNumber; }
        }

        public virtual int ZapCallbackMsgSecs
        {
            get { return zapchannel.CallbackMsgSecs; }
        }

        public virtual string ZapForwardedBy
        {
            get { return zapchannel.ForwardedBy; }
        }

        public virtual string ZapZyTag
        {
            get { return zapchannel.ZyTag; }
        }

        public virtual string ZapCallerNumber
        {
            get { return zapchannel.CallerNumber; }
        }

        public virtual string ZapDisplayname
        {
            get { return zapchannel.Displayname; }
        }

        public virtual string ZapDisplaynameOrig
        {
            get { return zapchannel.DisplaynameOrig; }
        }

        public virtual string ZapQueuename
        {
            get { return zapchannel.Queuename; }
        }

        public virtual string ZapLanguage
        {
            get { return zapchannel.Language; }
        }

        public virtual string ZapMusic
        {
            get { return zapchannel.Music; }
        }

        public virtual bool ZapIsOutgoing
        {
            get { return zapchannel.IsOutgoing; }
        }

        public virtual int ZapUserID
        {
            get { return zapchannel.ZapUserID; }
        }

        public virtual string ZapUsername
        {
            get { return zapchannel.ZapUsername; }
        }

        public virtual bool IsOffering
        {
            get { return zapchannel.IsOffering; }
        }

        public virtual string ZapNumberInfoName
        {
            get { return zapChannelNumberInfo.Name; }
        }

        public virtual string ZapNumberInfoCity
        {
            get { return zapChannelNumberInfo.City; }
        }

        public virtual string ZapNumberInfoCompany
        {
            get { return zapChannelNumberInfo.Company; }
        }

        public virtual string ZapNumberInfoNumber
        {
            get { return zapChannelNumberInfo.Number; }
        }

        public virtual string ZapNumberInfoNumberType
        {
            get { return zapChannelNumberInfo.NumberType; }
        }

        public virtual string ZapNumberInfoStreetAddress
        {
            get { return zapChannelNumberInfo.StreetAddress; }
        }

        public virtual string ZapNumberInfoTitle
        {
            get { return zapChannelNumberInfo.Title; }
        }

        public virtual string ZapNumberInfoInfo
        {
            get { return zapChannelNumberInfo.Info; }
        }

        public virtual string ZapNumberInfoDn
        {
            get { return zapChannelNumberInfo.Dn; }
        }

        public virtual int ZapNumberInfoPriority
        {
            get { return zapChannelNumberInfo.Priority; }
        }

        public virtual string ZapNumberInfoCustId
        {
            get { return zapChannelNumberInfo.CustomerID; }
        }

        public virtual string ZapNumberInfoCustSegName
        {
            get { return zapChannelNumberInfo.CustomerSegmentName; }
        }

        public virtual bool ZapNumberInfoHasAnyInfo
        {
            get { return zapChannelNumberInfo.HasAnyInfo(); }
        }

        public virtual bool ZapIsOwned
        {
            get { return zapchannel.IsOwned; }
        }
        public virtual string ZapChannelID
        {
            get { return zapchannel.ChannelID; }
        }

        public bool IsSecretary
        {
            get { return ZapChannelID == "Secretary"; }
        }

        public string DialoutName
        {
            get
            {
                if(IsSecretary)
                {
                    if (note != null)
                    {
                        if (note.Messages != null && note.Messages.Length > 0)
                        {
                            string text = note.Messages[0].Text;
                            text = text.Split(new string[]{"\n"}, StringSplitOptions.None).FirstOrDefault();
                            if (!string.IsNullOrEmpty(text))
                            {
                                return Regex.Replace(text, @"^\w+[:] | [(]\d+[)]", String.Empty);
                            }
                        }
                    }
                }
                return String.Empty;
            }
        }

        public virtual string ZapLastCustomQueue
        {
            get { return zapchannel.LastCustomQueue; }
        }

        public virtual string ZapFirstCustomQueue
        {
            get { return zapchannel.FirstCustomQueue; }
        }

        public virtual DateTime ZapLastCustomQueuedTime
        {
            get { return zapchannel.LastCustomQueuedTime; }
        }

        public virtual string QueueDigits
        {
            get { return zapchannel.QueueDigits; }
        }

        /// <summary>
        /// Any failure in the queue lookup falls back to the name that was passed in.
        /// </summary>
        public virtual string QueueDisplayname(string name)
        {
            try
            {
                SwitchQueue queue;
                statemachine.QueueManager.GetSwitchQueue(name, out queue);
                return queue.DisplayName;
            }
            catch
            {
                return name;
            }
        }

        /// <summary>
        /// Direction is decided in priority order: callback results are always Incoming, then the
        /// newest DialTrying, then the newest DialFromTrying, compared against the own user. The
        /// Zap outgoing flag is used only when neither event decides.
        /// </summary>
        public virtual SwitchChannelCallDirection ChannelType
        {
            get
            {
                // Called back channels are always incoming
                if (IsCallbackResult)
                {
                    return SwitchChannelCallDirection.Incoming;
                }
                else
                {
                    SwitchChannelEvent lastdialtrying;
                    if (FindLastHistoryAs<SwitchChannelEvent.DialTrying>(out lastdialtrying))
                    {
                        SwitchChannelEvent.DialTrying dialtrying = (lastdialtrying as SwitchChannelEvent.DialTrying);
                        SwitchUser ownuser = statemachine.CallManager.OwnUser;
                        if (!ownuser.IsEmpty)
                        {
                            if (ownuser.IsDestination(dialtrying.Origination)) // The origination is us?
                            {
                                return SwitchChannelCallDirection.Outgoing;
                            }
                            else if (ownuser.IsDestination(dialtrying.Destination)) // The destination is us? Weird, because we dont know the zap number then
                            {
                                return SwitchChannelCallDirection.Incoming;
                            }
                        }
                    }

                    // Same for dialfrom trying
                    if (FindLastHistoryAs<SwitchChannelEvent.DialFromTrying>(out lastdialtrying))
                    {
                        SwitchChannelEvent.DialFromTrying dialtrying = (lastdialtrying as SwitchChannelEvent.DialFromTrying);
                        SwitchUser ownuser = statemachine.CallManager.OwnUser;
                        if (!ownuser.IsEmpty)
                        {
                            if (ownuser.IsDestination(dialtrying.Origination)) // The origination is us?
                            {
                                return SwitchChannelCallDirection.Outgoing;
                            }
                            else if (ownuser.IsDestination(dialtrying.Destination)) // The destination is us? Weird, because we dont know the zap number then
                            {
                                return SwitchChannelCallDirection.Incoming;
                            }
                        }
                    }

                    // otherwise check if zap says it is outgoing
                    if (ZapIsOutgoing)
                    {
                        return SwitchChannelCallDirection.Outgoing;
                    }
                    // otherwise, it is incoming
                    return SwitchChannelCallDirection.Incoming;
                }
            }
        }

        /// <summary>
        /// Goes from the end of the queue towards the start of the queue and returns
        /// the latest transfertrying where the origination user had the channel
        /// This is used for pick requests from overview.
        /// </summary>
        public SwitchUser OfferedOwner
        {
            get
            {
                // Index 0 is never examined as a TransferTrying, because the pair needs an older
                // entry at i - 1.
                for (int i = history.Count - 1; i > 0; i--)
                {
                    var transfertrying = history[i] as SwitchChannelEvent.TransferTrying;
                    if (transfertrying != null)
                    {
                        // check for hold or park with hold config
                        var q = history[i - 1] as SwitchChannelEvent.Enqueued;
                        if (q != null)
                        {
                            if (!q.SwitchQueue.IsHoldQueue && !q.SwitchQueue.IsParkQueue)
                            {
                                return transfertrying.Owner;
                            }
                            break;
                        }
                    }
                }
                return Switch.SwitchUser.Empty;
            }
        }

        /// <summary>
        /// This function searches for the last transfer fail, the last enqueued is different from a queue level
        /// </summary>
        /// <param name="e">The transfer fail event</param>
        /// <returns>True=a transfer fail was found</returns>
        public bool GetLastTransferFailedEvent(out SwitchChannelEvent.TransferFailed e)
        {
            for (int i = 0; i < history.Count - 1; i++)
            {
                SwitchChannelEvent.Enqueued q;
                if (GetHistoryAs(i, out q))
                {
                    // check for hold or park with hold config
                    if (!q.SwitchQueue.IsHoldQueue && !q.SwitchQueue.IsParkQueue)
                    {
                        if (GetHistoryAs(i + 1, out e))
                        {
                            return true;
                        }
                    }
                }
            }
            // When nothing matches, the out value is EmptyTransferFailed rather than null.
            e = SwitchChannelEvent.TransferFailed.EmptyTransferFailed;
            return false;
        }

        /// <summary>
        /// An owner counts only when the Zap user id is positive and a username is present.
        /// </summary>
        private bool GetOwnerUserName(out string ownerusername)
        {
            if (ZapUserID > 0 && !string.IsNullOrEmpty(ZapUsername))
            {
                ownerusername = ZapUsername;
                return true;
            }
            ownerusername = string.Empty;
            return false;
        }

        /// <summary>
        /// Returns true if the owner differs from the owner seen at the last call to this property. Only private data is changed.
        /// </summary>
        public bool OwnerChanged
        {
            get
            {
                string username = Owner.Username;
                if (username != lastowner)
                {
                    lastowner = username;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True if the channel has a owner like: it is pickedup or it has been chosen to become picked up
        /// </summary>
        public bool HasOwner
        {
            get { return !Owner.IsEmpty; }
        }

        public bool OwnedByOwnUser
        {
            get
            {
                string ownerusername;
                if (GetOwnerUserName(out ownerusername))
                {
                    return (ownerusername == statemachine.CallManager.OwnUserId);
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the owner assigned to this channel. If no owner then the result is SwitchUser.Empty.
        /// </summary>
        public SwitchUser Owner
        {
            get
            {
                string ownerusername;
                if (GetOwnerUserName(out ownerusername))
                {
                    SwitchUser user = null;
                    if (statemachine.QueueManager.GetSwitchUser(ownerusername, out user))
                    {
                        return user;
                    }
                }
                return Switch.SwitchUser.Empty; // unknown user, as zap has sendt a name not known by the switch...
            }
        }

        /// <summary>
        /// Returns the last user known to have owned this call
        /// </summary>
        public SwitchUser LastOwner
        {
            get
            {
                if (HasHistory)
                {
                    using (ZyLock qlock = ZyLock.Lock(history, "history"))
                    {
                        for (int k = history.Count - 1; k > -1; k--)
                        {
                            if (!history[k].SwitchUser.IsEmpty)
                            {
                                return history[k].SwitchUser;
                            }
                        }
                    }
                }
                return Switch.SwitchUser.Empty;
            }
        }

        /// <summary>
        /// Returns the owner status of this channel
        /// </summary>
        public SwitchChannelOwnerStatus OwnerStatus
        {
            get
            {
                if (HasOwner)
                {
                    return SwitchChannelOwnerStatus.OwnerActive;
                }

                SwitchChannelEvent transfertrying;
                if (HasHistoryAs<SwitchChannelEvent.TransferSuccess>() ||
                    (FindLastHistoryAs<SwitchChannelEvent.TransferTrying>(out transfertrying) && (transfertrying as SwitchChannelEvent.TransferTrying).TransferType == TransferType.Transfer))
                {
                    return SwitchChannelOwnerStatus.OwnerRemoved;
                }
                return SwitchChannelOwnerStatus.NotOwned;
            }
        }

        /// <summary>
        /// Returns the FirstCustomQueue, same as the old FirstMorph.
        /// </summary>
        public SwitchQueue FirstQueue
        {
            get
            {
                SwitchQueue queue;
                if (!string.IsNullOrEmpty(zapchannel.FirstCustomQueue) &&
                    statemachine.QueueManager.GetSwitchQueue(zapchannel.FirstCustomQueue, out queue))
                {
                    return queue;
                }
                return Switch.SwitchQueue.Empty;
            }
        }

        public bool HasFirstQueue
        {
            get { return !(FirstQueue == Switch.SwitchQueue.Empty); }
        }

        /// <summary>
        /// Returns the LastCustomQueue, same as the old LastMorph.
        /// </summary>
        public SwitchQueue LastQueue
        {
            get
            {
                SwitchQueue queue;
                if (!string.IsNullOrEmpty(zapchannel.LastCustomQueue) &&
                    statemachine.QueueManager.GetSwitchQueue(zapchannel.LastCustomQueue, out queue))
                {
                    return queue;
                }
                return Switch.SwitchQueue.Empty;
            }
        }

        public SwitchQueue LastQueueUnfiltered
        {
            get
            {
                for (int i = history.Count - 1; i > -1; i--)
                {
                    if (history[i] is Switch.SwitchChannelEvent.Enqueued)
                    {
                        Switch.SwitchChannelEvent.Enqueued enqueued = (history[i] as Switch.SwitchChannelEvent.Enqueued);
                        return enqueued.SwitchQueue;
                    }
                }
                return Switch.SwitchQueue.Empty;
            }
        }

        /// <summary>
        /// Hold and park queues are skipped, so this is the newest real queue the channel was in.
        /// LastQueueUnfiltered includes them.
        /// </summary>
        public SwitchChannelEvent LastEnqueuedEvent
        {
            get
            {
                for (int i = history.Count - 1; i > -1; i--)
                {
                    // find the last one
                    if (history[i] is Switch.SwitchChannelEvent.Enqueued)
                    {
                        Switch.SwitchChannelEvent.Enqueued enqueued = (history[i] as Switch.SwitchChannelEvent.Enqueued);
                        if (!enqueued.SwitchQueue.IsHoldQueue && !enqueued.SwitchQueue.IsParkQueue)
                        {
                            return enqueued;
                        }
                    }
                }
                return Switch.SwitchChannelEvent.Empty;
            }
        }

        public SwitchChannelQueueLink LastQueueLink
        {
            get
            {
                SwitchChannelEvent.Enqueued lastevent = LastEnqueuedEvent as SwitchChannelEvent.Enqueued;
                if (lastevent != null)
                {
                    return lastevent.QueueLink;
                }

                return Switch.SwitchChannelQueueLink.Empty;
            }
        }

        /// <summary>
        /// Convenience function to look up links to users based on the zap tag.
        /// </summary>
        public SwitchChannelUserLink SwitchUserLink
        {
            get
            {
                SwitchChannelUserLink usernamelink = Switch.SwitchChannelUserLink.Empty;
                statemachine.QueueManager.GetSwitchChannelUserLink(ZapZyTag, out usernamelink);
                return usernamelink;
            }
        }

        /// <summary>
        /// Convenience function to look up links to queues based on the channel zap tag.
        /// </summary>
        public SwitchChannelQueueLink SwitchQueueLink
        {
            get
            {
                SwitchChannelQueueLink usernamelink = Switch.SwitchChannelQueueLink.Empty;
                statemachine.QueueManager.GetSwitchChannelQueueLink(ZapZyTag, out usernamelink);
                return usernamelink;
            }
        }

        /// <summary>
        /// Convenience: Returns true if there was a previous Custom Queue.
        /// </summary>
        public bool HasLastQueue
        {
            get { return !(LastQueue == Switch.SwitchQueue.Empty); }
        }

        /// <summary>
        /// The remote partys destination. This uses history, so the result is cached.
        /// </summary>
        Destination remotedestination = Destination.Empty;
        /// <summary>
        /// The value is cached until SetCallerNumber clears it. Outgoing calls take the remote
        /// party from the newest DialTrying or DialFromTrying, falling back to Trivial. Incoming
        /// calls use the original caller number. Callback results use ToNumber instead.
        /// </summary>
        public Destination RemoteDestination
        {
            get
            {
                using (ZyLock dlock = ZyLock.Lock(remotedestination, "remotedestination"))
                {
                    if (remotedestination.IsEmpty)
                    {
                        if (ChannelType == Switch.SwitchChannelCallDirection.Outgoing)
                        {
                            SwitchChannelEvent e;
                            // After DialSuccess, a fresh destination is built from the receiver on
                            // every read and is not cached. This way a receiver update shows
                            // through.
                            if (LastHistory.EventType == SwitchChannelEventType.DialSuccess)
                            {
                                string ext = zapchannel.Receiver.Extension;
                                string host = zapchannel.Receiver.SipTrunk;
                                // When the receiver has no extension, the caller number is used as
                                // the extension.
                                if (string.IsNullOrEmpty(ext))
                                {
                                    ext = zapchannel.CallerNumber;
                                    // Hosts still often are empty - probably fixed by newer Zap-versions
                                }
                                return new Switch.Destination(statemachine, new Zap.Destination( host, ext ));
                            }
                            else if (FindLastHistoryAs<Switch.SwitchChannelEvent.DialTrying>(out e))
                            {
                                remotedestination = (e as Switch.SwitchChannelEvent.DialTrying).Destination;
                            }
                            else if (FindLastHistoryAs<Switch.SwitchChannelEvent.DialFromTrying>(out e))
                            {
                                remotedestination = (e as Switch.SwitchChannelEvent.DialFromTrying).Destination;
                            }
                            else remotedestination = Switch.Destination.Trivial;
                        }
                        else
                        {
                            if(string.IsNullOrEmpty(ZapChannel.CallbackZyTag))
                            {
                                // The cached original caller number wins over CallerNumberOrig
                                // from the current Zap.Channel.
                                remotedestination = new Destination(statemachine, new Zap.Destination( string.Empty, !string.IsNullOrEmpty(OrigCallerNumber.Extension) ? OrigCallerNumber.Extension : ZapChannel.CallerNumberOrig));
                            }
                            else
                            {
                                // SwitchChannel.ZapChannel.ToNumber is set to the number of the service station, which does make sense..
                                remotedestination = new Destination(statemachine, new Zap.Destination( string.Empty, zapchannel.ToNumber ));
                            }
                        }
                    }
                }
                return remotedestination;
            }
        }

        Destination forwardedbydestination = Destination.Empty;
        /// <summary>
        /// Once built, this is not rebuilt, even if ForwardedBy later changes. It is rebuilt only
        /// while it is still empty.
        /// </summary>
        public Destination ForwardedByDestination
        {
            get
            {
                using (ZyLock dlock = ZyLock.Lock(forwardedbydestination, "forwardedbydestination"))
                {
                    if (forwardedbydestination.IsEmpty)
                    {
                        forwardedbydestination = new Destination(statemachine, string.Empty, ZapForwardedBy);
                    }
                    return forwardedbydestination;
                }
            }
        }

        Destination receiverdestination = Destination.Empty;
        /// <summary>
        /// The value is rebuilt whenever the Zap receiver differs from the cached one. A new value
        /// needs both an extension and a SIP trunk. Otherwise the previous destination, possibly
        /// Empty, is kept and the miss is logged.
        /// </summary>
        public Destination ReceiverDestination
        {
            get
            {
                using (ZyLock dlock = ZyLock.Lock(receiverdestination, "receiverdestination"))
                {
                    if (receiverdestination.IsEmpty || !(receiverdestination.ZapDestination).Equals(ZapReceiver))
                    {
                        if (!string.IsNullOrEmpty(ZapReceiver?.Extension) && !string.IsNullOrEmpty(ZapReceiver?.SipTrunk))
                        {
                            receiverdestination = new Destination(statemachine, ZapReceiver);
                        }
                        else
                        {
                            Log.LogOkLowLevel(logId, String.Format("ReceiverDestination not set, ZapReceiver is empty for switch channel with ZyTag: {0}", ZapZyTag));
                        }
                    }
                    return receiverdestination;
                }
            }
        }
        public bool Parking { get; set; }

        public event EventHandler HistoryChanged;
        public event EventHandler NoteChanged;

        public bool IsEmpty
        {
            get { return this == Empty; }
        }

        List<Zap.LastLink> lastlinks = null;
        public List<Zap.LastLink> LastLinks
        {
            get { return lastlinks; }
        }

        SwitchChannelNote note = Mod.Switch.SwitchChannelNote.Empty;
        public SwitchChannelNote SwitchChannelNote
        {
            get { return note; }
        }

        /// <summary>
        /// For daily usage.
        /// </summary>
        /// <param name="zapchannel"></param>
        /// <param name="statemachine"></param>
        public SwitchChannel(Zap.Channel zapchannel, IStateMachine statemachine)
        {
            instanceId = _instancecounter = _instancecounter + 1;
            this.zapchannel = zapchannel;
            this.statemachine = statemachine;
            SetCallerNumber();
        }

        /// <summary>
        /// Loop until someone added the Enqueued event
        /// Should be used to be sure that the WZ_CHANNELSTART which indicates an enqueue is recevied before we check queue name
        /// As the event is async builded, and may be executed after
        /// It has problems as we may have an connection when the queuename is not available, but it is assumed the queuename is a detail less important that the caller number, which needs to look up.
        /// </summary>
        public void WaitForEnqueued()
        {
            if (SwitchQueueLink.IsEmpty)
            {
                DateTime endtime = DateTime.Now.AddSeconds(3);
                while (SwitchQueueLink.IsEmpty && DateTime.Now < endtime)
                {
                    System.Threading.Thread.Sleep(250);
                }
            }
        }

        /// <summary>
        /// Nothing fancy here..
        /// </summary>
        public void Dispose()
        {
            HistoryChanged = null;
            zapchannel = null; ;
            statemachine = null;
        }

        /// <summary>
        /// Returns true if there is a history and the last history entry was of the specified type.
        /// </summary>
        public bool GetLastHistoryAs<T>(out T e) where T : SwitchChannelEvent
        {
            if (HasHistory && LastHistory is T)
            {
                e = (T)LastHistory;
                return true;
            }
            e = default(T);
            return false;
        }

        /// <summary>
        /// The offset counts back from the end: 0 is the newest event, 1 the one before it. An
        /// offset at or past the history length gives false and null.
        /// </summary>
        public bool GetHistoryAs<T>(int offset, out T e) where T : SwitchChannelEvent
        {
            if (history.Count - 1 - offset > -1)
            {
                if (history[history.Count - 1 - offset] is T)
                {
                    e = history[history.Count - 1 - offset] as T;
                    return true;
                }
            }
            e = default(T);
            return false;
        }

        /// <summary>
        /// Returns true if there is a history and the last history entry was of the specified type.
        /// </summary>
        public bool LastHistoryIs<T>() where T : SwitchChannelEvent
        {
            return HasHistory && LastHistory is T;
        }

        public bool LastHistoryIs<T1, T2>() where T1 : SwitchChannelEvent where T2 : SwitchChannelEvent
        {
            return HasHistory && ((LastHistory is T1) || (LastHistory is T2));
        }

        /// <summary>
        /// Returns true if the history contains an event os specified type, beginning at the end.
        /// </summary>
        public bool HasHistoryAs<T>()
        {
            using (ZyLock key = ZyLock.Lock(history, "history"))
            {
                for (int i = history.Count - 1; i > -1; i--)
                {
                    if (history[i] is T)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns true if the last time the specified state occurred and sets e if such an item was found.
        /// Note: This function uses a lock so that the history will not change while looking and e for a valid time is returned
        /// </summary>
        public bool FindLastHistoryAs<T>(out SwitchChannelEvent e) where T : SwitchChannelEvent
        {
            using (ZyLock key = ZyLock.Lock(history, "history"))
            {
                for (int i = history.Count - 1; i > -1; i--)
                {
                    if (history[i] is T)
                    {
                        e = (history[i] as T);
                        return true;
                    }
                }
                e = Switch.SwitchChannelEvent.Empty;
                return false;
            }
        }

        public bool FindLastHistoryAs<T1, T2>(out SwitchChannelEvent e) where T1 : SwitchChannelEvent where T2 : SwitchChannelEvent
        {
            using (ZyLock key = ZyLock.Lock(history, "history"))
            {
                for (int i = history.Count - 1; i > -1; i--)
                {
                    if (history[i] is T1 || history[i] is T2)
                    {
                        e = history[i];
                        return true;
                    }
                }
                e = Switch.SwitchChannelEvent.Empty;
                return false;
            }
        }

        public bool FindLastHistoryAs<T1, T2, T3>(out SwitchChannelEvent e) where T1 : SwitchChannelEvent where T2 : SwitchChannelEvent where T3 : SwitchChannelEvent
        {
            using (ZyLock key = ZyLock.Lock(history, "history"))
            {
                for (int i = history.Count - 1; i > -1; i--)
                {
                    if (history[i] is T1 || history[i] is T2 || history[i] is T3)
                    {
                        e = history[i];
                        return true;
                    }
                }
                e = Switch.SwitchChannelEvent.Empty;
                return false;
            }
        }

        public bool FindLastHistoryAs<T1, T2, T3, T4>(out SwitchChannelEvent e) where T1 : SwitchChannelEvent where T2 : SwitchChannelEvent where T3 : SwitchChannelEvent where T4 : SwitchChannelEvent
        {
            using (ZyLock key = ZyLock.Lock(history, "history"))
            {
                for (int i = history.Count - 1; i > -1; i--)
                {
                    if (history[i] is T1 || history[i] is T2 || history[i] is T3 || history[i] is T4)
                    {
                        e = history[i];
                        return true;
                    }
                }
                e = Switch.SwitchChannelEvent.Empty;
                return false;
            }
        }

        /// <summary>
        /// The results are ordered newest first.
        /// </summary>
        public List<SwitchChannelEvent> FindAllHistoryAs<T>() where T : SwitchChannelEvent
        {
            List<SwitchChannelEvent> list = new List<SwitchChannelEvent>();
            using (ZyLock key = ZyLock.Lock(history, "history"))
            {
                for (int i = history.Count - 1; i > -1; i--)
                {
                    if (history[i] is T)
                    {
                        list.Add(history[i]);
                    }
                }
            }
            return list;
        }

        public List<SwitchChannelEvent> FindAllHistoryAs<T1, T2>() where T1 : SwitchChannelEvent where T2 : SwitchChannelEvent
        {
            List<SwitchChannelEvent> list = new List<SwitchChannelEvent>();
            using (ZyLock key = ZyLock.Lock(history, "history"))
            {
                for (int i = history.Count - 1; i > -1; i--)
                {
                    if (history[i] is T1 || history[i] is T2)
                    {
                        list.Add(history[i]);
                    }
                }
            }
            return list;
        }

        public List<SwitchChannelEvent> FindAllHistoryAs<T1, T2, T3>() where T1 : SwitchChannelEvent where T2 : SwitchChannelEvent where T3 : SwitchChannelEvent
        {
            List<SwitchChannelEvent> list = new List<SwitchChannelEvent>();
            using (ZyLock key = ZyLock.Lock(history, "history"))
            {
                for (int i = history.Count - 1; i > -1; i--)
                {
                    if (history[i] is T1 || history[i] is T2 || history[i] is T3)
                    {
                        list.Add(history[i]);
                    }
                }
            }
            return list;
        }

        public List<SwitchChannelEvent> FindAllHistoryAs<T1, T2, T3, T4>() where T1 : SwitchChannelEvent where T2 : SwitchChannelEvent where T3 : SwitchChannelEvent where T4 : SwitchChannelEvent
        {
            List<SwitchChannelEvent> list = new List<SwitchChannelEvent>();
            using (ZyLock key = ZyLock.Lock(history, "history"))
            {
                for (int i = history.Count - 1; i > -1; i--)
                {
                    if (history[i] is T1 || history[i] is T2 || history[i] is T3 || history[i] is T4)
                    {
                        list.Add(history[i]);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns true if the last history item is of the specified type
        /// </summary>
        public bool HasHistoryState<T>() where T : SwitchChannelEvent
        {
            return history.Count > 0 && history[history.Count - 1] is T;
        }

        /// <summary>
        /// Returns true if the last history items are of the specified types, the last one first
        /// </summary>
        public bool HasHistoryState<T1, T2>() where T1 : SwitchChannelEvent where T2 : SwitchChannelEvent
        {
            // T1 must be the newest entry and T2 the one directly before it.
            return history.Count > 1 && history[history.Count - 2] is T2 && HasHistoryState<T1>();
        }

        /// <summary>
        /// Returns true if the last history items are of the specified types, the last one first
        /// </summary>
        public bool HasHistoryState<T1, T2, T3>()
            where T1 : SwitchChannelEvent
            where T2 : SwitchChannelEvent
            where T3 : SwitchChannelEvent
        {
            return history.Count > 2 && history[history.Count - 3] is T3 && HasHistoryState<T1, T2>();
        }

        /// <summary>
        /// Returns true if the last history items are of the specified types, the last one first
        /// </summary>
        public bool HasHistoryState<T1, T2, T3, T4>()
            where T1 : SwitchChannelEvent
            where T2 : SwitchChannelEvent
            where T3 : SwitchChannelEvent
            where T4 : SwitchChannelEvent
        {
            return history.Count > 3 && history[history.Count - 4] is T4 && HasHistoryState<T1, T2, T3>();
        }

        /// <summary>
        /// Returns true if HasHistoryState returns true and sets the matching events
        /// </summary>
        public bool GetHistoryStateAs<T>(out T e) where T : SwitchChannelEvent
        {
            if (HasHistoryState<T>())
            {
                e = history[history.Count - 1] as T;
                return true;
            }
            e = default(T);
            return false;
        }

        /// <summary>
        /// On a match, e1 is the newest event and e2 the next older one. On a failure, every out
        /// value is null.
        /// </summary>
        public bool GetHistoryStateAs<T1, T2>(out T1 e1, out T2 e2) where T1 : SwitchChannelEvent where T2 : SwitchChannelEvent
        {
            if (HasHistoryState<T1, T2>())
            {
                e2 = history[history.Count - 2] as T2;
                return GetHistoryStateAs(out e1);
            }
            e1 = default(T1);
            e2 = default(T2);
            return false;
        }

        /// <summary>
        /// e3 is the third-newest event. The remaining outs are filled by the two-type overload.
        /// </summary>
        public bool GetHistoryStateAs<T1, T2, T3>(out T1 e1, out T2 e2, out T3 e3)
            where T1 : SwitchChannelEvent
            where T2 : SwitchChannelEvent
            where T3 : SwitchChannelEvent
        {
            if (HasHistoryState<T1, T2, T3>())
            {
                e3 = history[history.Count - 3] as T3;
                return GetHistoryStateAs(out e1, out e2);
            }
            e1 = default(T1);
            e2 = default(T2);
            e3 = default(T3);
            return false;
        }

        /// <summary>
        /// e4 is the fourth-newest event.
        /// </summary>
        public bool GetHistoryStateAs<T1, T2, T3, T4>(out T1 e1, out T2 e2, out T3 e3, out T4 e4)
            where T1 : SwitchChannelEvent
            where T2 : SwitchChannelEvent
            where T3 : SwitchChannelEvent
            where T4 : SwitchChannelEvent
        {
            if (HasHistoryState<T1, T2, T3, T4>())
            {
                e4 = history[history.Count - 4] as T4;
                return GetHistoryStateAs(out e1, out e2, out e3);
            }
            e1 = default(T1);
            e2 = default(T2);
            e3 = default(T3);
            e4 = default(T4);
            return false;
        }

        /// <summary>
        /// Returns then backtime of the first dial trying (or callback dial) or one of the previous events
        /// Cases handled: An outgoing call was started, a callback service had a dial, an incoming talker accepted the offer or a outgoing dial happened.
        /// For a mail call, the accepted mail date is returned.
        /// Note: This function locks so the result cannot change
        /// </summary>
        /// <param name="dt">The date the call was started</param>
        public bool CallDurationActiveCall(out DateTime dt)
        {
            dt = DateTime.MinValue;
            if (HasHistory)
            {
                using (ZyLock tlock = ZyLock.Lock(history, "history"))
                {
                    if (ZapIsOutgoing)
                    {
                        // This scans from the start, so the first DialTrying is used even when
                        // later re-dials exist.
                        for (int i = 0; i < history.Count; i++)
                        {
                            if (history[i] is SwitchChannelEvent.DialTrying)
                            {
                                SwitchChannelEvent.DialTrying temp = (history[i] as SwitchChannelEvent.DialTrying);
                                dt = temp.Datetime;
                                return true;
                            }
                        }
                        return false;
                    }
                    else if (IsCallback)
                    {
                        for (int i = history.Count - 1; i > -1; i--)
                        {
                            if (history[i] is SwitchChannelEvent.CallbackDial)
                            {
                                SwitchChannelEvent.CallbackDial temp = (history[i] as SwitchChannelEvent.CallbackDial);
                                dt = temp.Datetime;
                                return true;
                            }
                            if (history[i] is SwitchChannelEvent.CallbackOfferAccepted)
                            {
                                SwitchChannelEvent.CallbackOfferAccepted temp = (history[i] as SwitchChannelEvent.CallbackOfferAccepted);
                                dt = temp.Datetime;
                                return true;
                            }
                            if (history[i] is SwitchChannelEvent.CallbackOfferTrying)
                            {
                                SwitchChannelEvent.CallbackOfferTrying temp = (history[i] as SwitchChannelEvent.CallbackOfferTrying);
                                dt = temp.Datetime;
                                return true;
                            }
                        }
                        return false;
                    }
                    else
                    {
                        // This walks from the newest event backwards, moving dt earlier as long as
                        // the own user kept the call. Events belonging to other users are skipped
                        // without ending the walk.
                        for (int i = history.Count - 1; i > -1; i--)
                        {
                            if(history[i].SwitchUser.IsOwnUser)
                            {
                                if (history[i] is SwitchChannelEvent.TransferSuccess)
                                {
                                    SwitchChannelEvent.TransferSuccess transfersuccess = history[i] as SwitchChannelEvent.TransferSuccess;
                                    // A transfer that delivered the call to the own user extends
                                    // the start back to that event. A transfer from the own user
                                    // to somewhere else ends the walk.
                                    if (transfersuccess.SwitchUser.IsDestination(transfersuccess.Destination))
                                    {
                                        dt = history[i].Datetime;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else if(history[i] is SwitchChannelEvent.Enqueued)
                                {
                                    SwitchChannelEvent.Enqueued enqueuedevent = history[i] as SwitchChannelEvent.Enqueued;
                                    // Time spent in a hold queue counts as part of the active
                                    // call. Entering any other queue ends the walk.
                                    if (enqueuedevent.SwitchQueue.IsHoldQueue)
                                    {
                                        dt = enqueuedevent.Datetime;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else if(history[i].SwitchChannel.IsAcceptedMail)
                                {
                                    // the last accepted mail
                                    dt = history[i].Datetime;
                                }
                            }
                        }
                    }
                }
            }
            return dt != DateTime.MinValue;
        }

        /// <summary>
        /// Determines if the call is in a transfer or transfer done state
        /// </summary>
        /// <returns></returns>
        public bool HasTransferResult()
        {
            // FindAllHistoryAs lists events newest first, so only the most recent transfer-related
            // event decides the result. A pending TransferTrying newer than any result gives
            // false.
            if (HasHistory)
            {
                foreach (var e in FindAllHistoryAs<
                                    SwitchChannelEvent.TransferFailed,
                                    SwitchChannelEvent.TransferSuccess,
                                    SwitchChannelEvent.TransferTrying>())
                {
                    if (e is SwitchChannelEvent.TransferFailed || e is SwitchChannelEvent.TransferSuccess)
                    {
                        return true;
                    }
                    if (e is SwitchChannelEvent.TransferTrying)
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// dt is the time of the newest TransferFailed or TransferSuccess.
        /// </summary>
        public bool CallDurationTransferResult(out DateTime dt)
        {
            if (HasHistory)
            {
                SwitchChannelEvent e;
                if (FindLastHistoryAs<SwitchChannelEvent.TransferFailed, SwitchChannelEvent.TransferSuccess>(out e))
                {
                    dt = e.Datetime;
                    return true;
                }
            }
            dt = DateTime.MinValue;
            return false;
        }

        /// <summary>
        /// dt is the time of the newest CallbackOfferTrying or TransferTrying, whichever comes
        /// later.
        /// </summary>
        public bool CallDurationInTransfer(out DateTime dt)
        {
            if (HasHistory)
            {
                SwitchChannelEvent e;
                if (FindLastHistoryAs<SwitchChannelEvent.CallbackOfferTrying, SwitchChannelEvent.TransferTrying>(out e))
                {
                    dt = e.Datetime;
                    return true;
                }
            }
            dt = DateTime.MinValue;
            return false;
        }
      
        /// <summary>
        /// Returns then backtime of the queue. Only valid for newly queued calls
        /// </summary>
        /// <param name="dt">The date the call was forwarded to the queue</param>
        public bool CallDurationQueue(out DateTime dt)
        {
            // The queued time comes from Zap and is shifted by the server time difference. When no
            // server time is known, the method returns false, but dt still holds the unshifted Zap
            // time.
            dt = zapchannel.LastCustomQueuedTime;
            if (statemachine.ServerTime != null)
            {
                TimeSpan timediff = statemachine.ServerTime.ServerTimeDif;
                dt = dt + timediff;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// This returns the start of the current camping run. It walks back over consecutive
        /// camping TransferTrying events to the same destination and keeps the oldest one. Events
        /// of other types are skipped. A non-camp transfer or a camp to another destination ends
        /// the run.
        /// </summary>
        public bool CallDurationCamp(out DateTime dt)
        {
            dt = DateTime.MinValue;
            if (HasHistory)
            {
                using (ZyLock tlock = ZyLock.Lock(history, "history"))
                {
                    Destination where = Destination.Empty;
                    Destination lastdestination = where;
                    SwitchUser who = SwitchUser.Empty;
                    for (int i = history.Count - 1; i > -1; i--)
                    {
                        if (history[i] is SwitchChannelEvent.TransferTrying)
                        {
                            SwitchChannelEvent.TransferTrying temptt = history[i] as SwitchChannelEvent.TransferTrying;
                            // The lastdestination == where test is true only for the first camp
                            // found, because where stays Empty. After that, each camp must match
                            // the destination already seen.
                            if (temptt.TransferType == TransferType.Camping && ((lastdestination == where) || temptt.Destination.Equals(lastdestination)))
                            {
                                lastdestination = temptt.Destination;
                                dt = temptt.Datetime;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return dt != DateTime.MinValue;
        }

        /// <summary>
        /// Call this function when UpdateQueueName is called.  The new queue name is determined by
        /// the LastCustomQueue attribute of this object, so this must be updated.
        /// </summary>
        public void UpdateQueueName()
        {
            if (HasLastQueue)
            {
                UpdateQueueName(LastQueue);
            }
        }

        public void UpdateQueueName(SwitchQueue lastqueue)
        {
            statemachine.QueueManager.SetQueuename(this, lastqueue);
        }
        #region Retouch

        /// <summary>
        /// Tries to pick the call that this channel denotes for the own user.
        /// </summary>
        public void Pick()
        {
            if (statemachine.CallManager.HasOwnUser)
            {
                Log.LogOkLowLevel(logId, string.Format("Pick, number = {0}", statemachine.CallManager.OwnUser.FirstOfferedChannel.ZapCallerNumber));
                statemachine.CallManager.Pick(statemachine.CallManager.OwnUser, this);
            }
        }
        #endregion Retouch

        /// <summary>
        /// Internal use only
        /// </summary>
        /// <param name="historyevent"></param>
        internal void AddHistory(SwitchChannelEvent historyevent)
        {
            using (ZyLock tlock = ZyLock.Lock(history, "history"))
            {
                Log.LogOkMiddleLevel("Switch/SwitchChannel", String.Format("AddHistory ({0}): Add item = {1}", this.ZapZyTag, historyevent.EventType));
                history.Add(historyevent);
                callstate = SwitchChannelCallState.NotSolved;
            }
            OnHistoryChanged(EventArgs.Empty);
        }

        internal void AddHistory(IEnumerable<SwitchChannelEvent> historyevents)
        {
            using (ZyLock tlock = ZyLock.Lock(history, "history"))
            {
                history.AddRange(historyevents);
                callstate = SwitchChannelCallState.NotSolved;
            }
            OnHistoryChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Internal, for changing a Zap.Channel in a object that already has gotten zap-info.
        /// Returns True if the note size differs
        /// </summary>
        internal bool SetZapChannel(Zap.Channel zapchannel)
        {
            Log.LogOkLowLevel(logId, string.Format("SetZapChannel, zapchannel.ZyTag = {2}, zapchannel.ZapUsername = {0}, zapchannel.CallerNumber = {1}, zapchannel.ChannelType = {3}, zapchannel.SizeOfNote = {4}, note.ZapNote.Length = {5} ",
                zapchannel.ZapUsername, zapchannel.CallerNumber, zapchannel.ZyTag, zapchannel.ChannelType, zapchannel.SizeOfNote, note.ZapNote.Length));
            this.zapchannel = zapchannel;
            if (string.IsNullOrEmpty(lastowner)) lastowner = zapchannel.ZapUsername;
            SetCallerNumber();
            // This returns true when the stored note length differs from the size Zap reports.
            // When both are zero, it returns false and the note is not fetched.
            return !(note.ZapNote.Length == zapchannel.SizeOfNote); // eg. if both are still empty then soon no point in handling this
        }

        /// <summary>
        /// calculates true number from (eg. Uexpected trunk extensions are set in callerNumberOrignal)
        /// This value is cached in case we later need to look up segments for this number, and it does not
        /// cost us performance as we need to go through original callnumber
        /// </summary>
        protected void SetCallerNumber()
        {
            Log.LogOkLowLevel(logId, string.Format("SetCallerNumber, zapchannel.ZyTag = {3}, zapchannel.CallerNumber = {4}, zapchannel.origcallernumber = {0}, origcallernumber.Extension = {1}, IsCallBackResult = {2}",
                zapchannel.CallerNumberOrig, origcallernumber.Extension, IsCallbackResult, zapchannel.ZyTag, zapchannel.CallerNumber));
            if (origcallernumber.IsEmpty || IsCallbackResult) // Callback must overrule the number (That often is changed)
            {
                if (!string.IsNullOrEmpty(zapchannel.CallerNumberOrig))
                {
                    origcallernumber = new Destination(statemachine, new Zap.Destination( string.Empty, zapchannel.CallerNumberOrig ));
                }
            }
            // Will do a lookup if empty when getted
            using (ZyLock tlock = ZyLock.Lock(remotedestination, "remotedestination"))
            {
                // The remote destination is cleared so the next RemoteDestination read recomputes
                // it from the new channel data.
                remotedestination = Destination.Empty;
            }
        }

        /// <summary>
        /// Internal
        /// </summary>
        /// <param name="zapchannel"></param>
        /// <param name="events"></param>
        internal void SetFromDetails(Zap.Channel zapchannel, List<Zap.LastLink> lastlinks, IEnumerable<SwitchChannelEvent> events, string note, Zap.NumberInfo numberinfo)
        {
            SetZapChannel(zapchannel);
            using (ZyLock tlock = ZyLock.Lock(history, "history"))
            {
                history.Clear();
                foreach (var item in events)
                {
                    Log.LogOkMiddleLevel("Switch/SwitchChannel", String.Format("SetFromDetails ({0}): Add item = {1}", this.ZapZyTag, item.EventType));
                    history.Add(item);
                }
                callstate = SwitchChannelCallState.NotSolved;
            }
            this.lastlinks = lastlinks;
            this.note = Mod.Switch.SwitchChannelNote.FromString(note);
            OnNoteChanged(EventArgs.Empty);
            OnHistoryChanged(EventArgs.Empty);
            this.zapChannelNumberInfo = numberinfo;
            Log.LogOkMiddleLevel("Switch/SwitchChannel", String.Format("SetFromDetails ({0}): HasAnyInfo = {1}, DoneLookup = {2} , Number: {3}, Name = {4}",
                this.ZapZyTag, numberinfo.HasAnyInfo(), numberinfo.DoneLookup, numberinfo.Number, numberinfo.Name));
            hasAnyInfo = numberinfo.HasAnyInfo();
            doneLookup = numberinfo.DoneLookup;
        }

        private void OnHistoryChanged(EventArgs e)
        {
            if (HistoryChanged != null)
            {
                HistoryChanged(this, e);
            }
        }

        private void OnNoteChanged(EventArgs e)
        {
            if (NoteChanged != null)
            {
                NoteChanged(this, e);
            }
        }

        #region IEquatable<SwitchChannel>
        /// <summary>
        /// Equality is keyed on the ZyTag, so two SwitchChannel instances built from successive
        /// Zap.Channel versions of the same call compare equal. ZapZyTag must be non-null here.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The ZyTag is a string, which has a good standardized equals
            SwitchChannel other = obj as SwitchChannel;
            return other != null && ZapZyTag == other.ZapZyTag;
        }

        /// <summary>
        /// The hash code follows ZapZyTag, so instances for the same call land in the same hash
        /// bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return ZapZyTag.GetHashCode();
        }

        bool IEquatable<SwitchChannel>.Equals(SwitchChannel other)
        {
            return this.ZapZyTag == other.ZapZyTag;
        }
        #endregion IEquatable<SwitchChannel>
    }
}
