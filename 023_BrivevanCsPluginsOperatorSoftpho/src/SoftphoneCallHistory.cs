/*
 * Keeps an in-memory log of softphone calls, built from repeated snapshots of the softphone's call
 * states. UpdateCallHistory is the entry point. Each known, numbered call state either updates the
 * open entry for its number or appends a new entry stamped with the current time. Open entries
 * whose number no longer appears are closed as completed, missed or rejected. Entries are only
 * appended, so list order is arrival order; the lookups scan from the end to find the newest
 * match, and the missed-call counter uses the same order to discount calls that were reached
 * later. Caller names come from the user provider, not from the softphone.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.SipekSoftphone;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.Plugins.OperatorSoftphone
{
    /// <summary>
    /// One row of the history; Status moves from waiting, talking or holding to one of the closed
    /// states completed, missed or rejected, after which the update methods here no longer change
    /// it.
    /// </summary>
    public class callHistoryItem
    {
        private DateTime time;
        public DateTime Time { get { return time; } set { time = value; } }

        private string callingName;
        public string CallingName { get { return callingName; } set { callingName = value; } }

        private string callingNumber;
        public string CallingNumber { get { return callingNumber; } set { callingNumber = value; } }

        private PhoneDirection direction;
        public PhoneDirection Direction { get { return direction; } set { direction = value; } }

        private CallStatus status;
        public CallStatus Status { get { return status; } set { status = value; } }

        private Brivevan.Cs.Mod.ID.CallInformation callInformation;
        public Brivevan.Cs.Mod.ID.CallInformation CallInformation { get { return callInformation; } set { callInformation = value; } }

        /// <summary>
        /// Starts true; only UpdateShowInfo changes it.
        /// </summary>
        private bool showInfo = true;
        public bool ShowInfo { get { return showInfo; } set { showInfo = value; } }
    }
    class SoftphoneCallHistory
    {
        const string logId = "SoftphoneCallHistory";
        UserProvider userprovider;
        /// <summary>
        /// Items are appended in Add and never removed here, so a higher index means a later entry.
        /// </summary>
        List<callHistoryItem> callHistory = new List<callHistoryItem>();

        public SoftphoneCallHistory(UserProvider userprovider)
        {
            this.userprovider = userprovider;
        }
        /// <summary>
        /// Failures in the lookup or the add are logged and dropped, so that call gets no entry
        /// this round; the next update finds no open entry for it and tries to add it again.
        /// </summary>
        private void Add(DateTime time, string callingName, string callingNumber,
            PhoneDirection dir, CallStatus status)
        {
            try
            {
                callHistoryItem chi = new callHistoryItem();
                chi.Time = time;
                // The name comes from this lookup; the callingName argument appears only in the
                // log message, and CallingName stays null when the lookup returns Empty.
                Brivevan.Cs.Mod.ID.CallInformation call = userprovider.GetCallinformationFromPhonenumber(callingNumber);
                chi.CallInformation = call;
                if (call != Brivevan.Cs.Mod.ID.CallInformation.Empty)
                {
                    chi.CallingName = call.Name;
                }
                chi.CallingNumber = callingNumber;
                chi.Direction = dir;
                chi.Status = status;
                callHistory.Add(chi);
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, string.Format("Add {0}, {1}, {2}, {3} error: ", time, callingName, callingNumber, dir), e);
            }
        }

        /// <summary>
        /// Finds the first open entry (not completed, missed or rejected) for the number, sets its
        /// status and returns true; false means no open entry exists, which UpdateCallHistory
        /// treats as a new call.
        /// </summary>
        private bool UpdateCallActive(string callingNumber, CallStatus status)
        {
            for (int i = 0; i < callHistory.Count; i++)
            {
                if (callHistory[i].CallingNumber == callingNumber &&
                    callHistory[i].Status != CallStatus.completed &&
                    callHistory[i].Status != CallStatus.missed &&
                    callHistory[i].Status != CallStatus.rejected)
                {
                    callHistory[i].Status = status;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies to every entry with the number, whether open or closed.
        /// </summary>
        public void UpdateShowInfo(string callingNumber, bool showInfo)
        {
            for (int i = 0; i < callHistory.Count; i++)
            {
                if (callHistory[i].CallingNumber == callingNumber)
                {
                    callHistory[i].ShowInfo = showInfo;
                }
            }
        }

        /// <summary>
        /// Scans from the end so the newest entry for the number wins; returns Empty when the
        /// number was never seen.
        /// </summary>
        public Brivevan.Cs.Mod.ID.CallInformation GetCallInformation(string callingNumber)
        {
            Brivevan.Cs.Mod.ID.CallInformation call = Brivevan.Cs.Mod.ID.CallInformation.Empty;
            for (int i = callHistory.Count - 1; i >= 0; i--)
            {
                if (callHistory[i].CallingNumber == callingNumber)
                {
                    call = callHistory[i].CallInformation;
                    break;
                }
            }
            return call;
        }
        /// <summary>
        /// Ringing and incoming both map to waiting, so an unanswered call looks the same in either
        /// direction until its entry closes, when Direction decides between missed and rejected.
        /// </summary>
        private CallStatus GetCallStatus(Brivevan.Cs.Mod.SipekSoftphone.PhoneState phoneState)
        {
            switch (phoneState)
            {
                case Brivevan.Cs.Mod.SipekSoftphone.PhoneState.PHONE_STATE_RINGING:
                case Brivevan.Cs.Mod.SipekSoftphone.PhoneState.PHONE_STATE_INCOMING:
                    return CallStatus.waiting;
                case Brivevan.Cs.Mod.SipekSoftphone.PhoneState.PHONE_STATE_CALL_IN_PROGRESS:
                    return CallStatus.talking;
                case Brivevan.Cs.Mod.SipekSoftphone.PhoneState.PHONE_STATE_HOLDING:
                    return CallStatus.holding;
                default:
                    return CallStatus.unknown;
            }
        }
        /// <summary>
        /// Ringing is read as an outgoing call and incoming as an arriving one; a call first seen
        /// in any other state keeps direction unknown, since Direction is set only in Add.
        /// </summary>
        private PhoneDirection GetPhoneDirection(Brivevan.Cs.Mod.SipekSoftphone.PhoneState phoneState)
        {
            switch (phoneState)
            {
                case Brivevan.Cs.Mod.SipekSoftphone.PhoneState.PHONE_STATE_RINGING:
                    return PhoneDirection.outgoing;
                case Brivevan.Cs.Mod.SipekSoftphone.PhoneState.PHONE_STATE_INCOMING:
                    return PhoneDirection.incoming;
                default:
                    return PhoneDirection.unknown;
            }
        }
        /// <summary>
        /// A state whose status maps to unknown does not count, so its entry is closed as if the
        /// number had vanished.
        /// </summary>
        private bool CallStateInList(callHistoryItem chi, List<Brivevan.Cs.Mod.SipekSoftphone.CallState> callStates)
        {
            foreach (Brivevan.Cs.Mod.SipekSoftphone.CallState cs in callStates)
            {
                if (cs.CallingNumber == chi.CallingNumber &&
                    GetCallStatus(cs.State) != CallStatus.unknown)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the live list itself, not a copy, so callers see later updates and share the
        /// same entries.
        /// </summary>
        public List<callHistoryItem> UpdateCallHistory(List<Brivevan.Cs.Mod.SipekSoftphone.CallState> callStates)
        {
            foreach (Brivevan.Cs.Mod.SipekSoftphone.CallState cs in callStates)
            {
                //if unknown state or phonenumber empty, then don't add call
                CallStatus status = GetCallStatus(cs.State);
                // States with an unknown status or an empty number never get an entry or update
                // one.
                if (status != CallStatus.unknown && cs.CallingNumber != "")
                {
                    //if it is a new call, add to callHistory
                    if (!UpdateCallActive(cs.CallingNumber, status))
                    {
                        Add(DateTime.Now, cs.CallingName, cs.CallingNumber,
                            GetPhoneDirection(cs.State), status);
                    }
                }
            }

            //look for calls that aren't listed anymore
            foreach (callHistoryItem chi in callHistory)
            {
                if (chi.Status != CallStatus.completed &&
                    chi.Status != CallStatus.missed &&
                    chi.Status != CallStatus.rejected)
                {
                    // Example: an incoming call from 555 is added as waiting; if the next snapshot
                    // has no known state for 555, it becomes missed; had it reached talking first,
                    // it becomes completed; an outgoing ringing call that vanishes becomes
                    // rejected.
                    if (!CallStateInList(chi, callStates))
                    {
                        CallStatus newStatus = CallStatus.completed;
                        if (chi.Status == CallStatus.waiting)
                        {
                            if (chi.Direction == PhoneDirection.incoming)
                            {
                                newStatus = CallStatus.missed;
                            }
                            else
                            {
                                newStatus = CallStatus.rejected;
                            }
                        }
                        // Goes by number, so it closes the first open entry with that number,
                        // which is this entry unless the number has two open entries.
                        UpdateCallActive(chi.CallingNumber, newStatus);
                    }
                }
            }
            return callHistory;
        }

        /// <summary>
        /// Newest entry with exactly this status, or null when there is none.
        /// </summary>
        private callHistoryItem GetItem(CallStatus status)
        {
            int i = callHistory.Count - 1;
            while (i >= 0 && callHistory[i].Status != status)
            {
                i--;
            }
            if (i >= 0)
            {
                return callHistory[i];
            }
            return null;
        }

        /// <summary>
        /// True when any entry is both holding and incoming, found by scanning from the newest.
        /// </summary>
        public bool IsIncomingOnHold()
        {
            int i = callHistory.Count - 1;
            while (i >= 0 && (callHistory[i].Status != CallStatus.holding ||
                callHistory[i].Direction != PhoneDirection.incoming))
            {
                i--;
            }
            if (i >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Direction of the newest talking entry, or unknown when nothing is talking.
        /// </summary>
        public PhoneDirection DirectionOfTalking()
        {
            int i = callHistory.Count - 1;
            while (i >= 0 && callHistory[i].Status != CallStatus.talking)
            {
                i--;
            }
            if (i >= 0)
            {
                return callHistory[i].Direction;
            }
            return PhoneDirection.unknown;
        }

        /// <summary>
        /// Walks back from the newest entry toward index and stops at the first entry not later
        /// than lastAccess; true if a later entry for the number got beyond waiting or rejected,
        /// meaning the caller was reached after all.
        /// </summary>
        private bool PresentAfter(int index, string phonenumber, DateTime lastAccess)
        {
            int i = callHistory.Count - 1;
            bool present = false;
            while (!present && i > index && callHistory[i].Time > lastAccess)
            {
                //not merely waiting -> present after
                present =
                    callHistory[i].CallingNumber == phonenumber &&
                    callHistory[i].Status != CallStatus.waiting &&
                    callHistory[i].Status != CallStatus.rejected;
                i--;
            }
            return present;
        }
        /// <summary>
        /// Walks forward from the entry after index while entries are later than lastAccess,
        /// looking for a missed entry with the same number.
        /// </summary>
        private bool MissedPresentBefore(int index, string phonenumber, DateTime lastAccess)
        {
            int n = callHistory.Count;
            int i = index + 1;
            bool present = false;
            while (!present && i < n && callHistory[i].Time > lastAccess)
            {
                present =
                    callHistory[i].CallingNumber == phonenumber &&
                    callHistory[i].Status == CallStatus.missed;
                i++;
            }
            return present;
        }

        /// <summary>
        /// Counts missed entries since laterThan that have no later entry for the same number
        /// beyond waiting or rejected. Example: A missed at index 0 and A completed at index 1,
        /// both after laterThan: PresentAfter(0, A) meets the completed entry, so n stays 0;
        /// without index 1, n would be 1.
        /// </summary>
        public int GetNumberOfMissedCalls(DateTime laterThan)
        {
            int n = 0;
            //iterate from the end of the callhistory
            for (int i = callHistory.Count - 1; i >= 0; i--)
            {
                callHistoryItem chi = callHistory[i];
                if (chi.Time > laterThan &&  //the callhistoryitem is later than lastAccess
                   chi.Status == CallStatus.missed)  //the callhistoryitem is a missed one
                {
                    //count the calls that are not followed by a not waiting and not rejected call
                    if (!PresentAfter(i, chi.CallingNumber, laterThan))
                    {

                        n++;
                    }
                }
                else if (chi.Time > laterThan &&  //the callhistoryitem is later than lastAccess
                    chi.Status == CallStatus.rejected &&  //the callhistoryitem was a rejected one
                    !PresentAfter(i, chi.CallingNumber, laterThan) && //there is nothing later in the callhistory for that call
                    MissedPresentBefore(i, chi.CallingNumber, laterThan)) //but there is a missed call before that with same phonenumber
                {
                    n++;
                }
            }
            return n;
        }

        public callHistoryItem GetTalkingItem()
        {
            return GetItem(CallStatus.talking);
        }

        public callHistoryItem GetHoldingItem()
        {
            return GetItem(CallStatus.holding);
        }

        /// <summary>
        /// Same live list that UpdateCallHistory returns.
        /// </summary>
        public List<callHistoryItem> GetCallHistory()
        {
            return callHistory;
        }

        public bool ClearAll()
        {
            return true;
        }
    }
}
