/*
 * Holds one subscriber's presence snapshot for the BELVEREX_NO presence type as three nested
 * records: a call state, a second call-state channel with the same fields, and a do-not-disturb
 * state. The container passes its type tag and subscriber number to MobilePresenceDataType and
 * creates each nested record inline. Its ResetToDefault calls each record's internal
 * ResetToDefault. The records compare by content but leave Timestamp out of Equals and
 * GetHashCode, so records taken at different times still match when the state is the same. The two
 * call records can hide the other party's number through Privatize.
 */
using System;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    /// <summary>
    /// Both constructors tag the base with BELVEREX_NO_MOBILE_PRESENCE; the parameterless one uses
    /// an empty subscriber number and the other stores the one given.
    /// </summary>
    [Serializable]
    public class BelverexNOMobileData : MobilePresenceDataType
    {
        public BelverexNOMobilePhoneStateData PhoneStateData { get { return phoneStateData; } set { phoneStateData = value; } }
        public BelverexNOMobilePhonePresenceStateData PhonePresenceStateData { get { return phonePresenceStateData; } set { phonePresenceStateData = value; } }
        public BelverexNOMobileDNDStateData DndStateData { get { return dndStateData; } set { dndStateData = value; } }

        /// <summary>
        /// Initialized inline, so ResetToDefault can call into all three records without checks
        /// unless a setter has replaced one.
        /// </summary>
        private BelverexNOMobilePhoneStateData phoneStateData = new BelverexNOMobilePhoneStateData();
        private BelverexNOMobilePhonePresenceStateData phonePresenceStateData = new BelverexNOMobilePhonePresenceStateData();
        private BelverexNOMobileDNDStateData dndStateData = new BelverexNOMobileDNDStateData();

        public BelverexNOMobileData()
            : base(MobilePresenceType.BELVEREX_NO_MOBILE_PRESENCE, "")
        { }

        public BelverexNOMobileData(string mSISDN)
            : base(MobilePresenceType.BELVEREX_NO_MOBILE_PRESENCE, mSISDN)
        { }

        /// <summary>
        /// Resets the three records in place rather than replacing them, so references to them held
        /// elsewhere see the reset values. The base MSISDN, type and Timestamp keep their values.
        /// </summary>
        public override void ResetToDefault()
        {
            phoneStateData.ResetToDefault();
            phonePresenceStateData.ResetToDefault();
            dndStateData.ResetToDefault();
        }
    }

    /// <summary>
    /// Call state for one subscriber: the state, the calling and called numbers, a call identifier
    /// and the time the record was taken.
    /// </summary>
    [Serializable]
    public class BelverexNOMobilePhoneStateData
    {
        public MobilePhoneState State { get { return state; } set { state = value; } }
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }
        public string CallingPhonenumber { get { return callingPhonenumber; } set { callingPhonenumber = value; } }
        public string CalledPhonenumber { get { return calledPhonenumber; } set { calledPhonenumber = value; } }
        public string CallID { get { return callID; } set { callID = value; } }

        private MobilePhoneState state;
        private DateTime timestamp;
        private string callingPhonenumber;
        private string calledPhonenumber;
        private string callID;

        /// <summary>
        /// Starts in Unknown with empty strings, so the string fields that Equals and GetHashCode
        /// dereference are non-null.
        /// </summary>
        public BelverexNOMobilePhoneStateData()
            : this(MobilePhoneState.Unknown, "", "", "")
        { }

        /// <summary>
        /// Stamps the record with the current UTC time.
        /// </summary>
        public BelverexNOMobilePhoneStateData(MobilePhoneState state, string callingPhonenumber, string calledPhonenumber, string callID)
            : this(state, callingPhonenumber, calledPhonenumber, callID, DateTime.UtcNow)
        { }

        public BelverexNOMobilePhoneStateData(MobilePhoneState state, string callingPhonenumber, string calledPhonenumber, string callID, DateTime timestamp)
        {
            this.state = state;
            this.timestamp = timestamp;
            this.callingPhonenumber = callingPhonenumber;
            this.calledPhonenumber = calledPhonenumber;
            this.callID = callID;
        }

        /// <summary>
        /// When ownPhoneNumber is the caller, the called number becomes "Private"; when it is the
        /// called number, the caller becomes "Private". For example, with caller 111 and called
        /// 222, Privatize("111") keeps 111 and turns 222 into Private. A number matching neither
        /// changes nothing, and one matching both replaces only the called number, because the
        /// caller test runs first.
        /// </summary>
        public void Privatize(string ownPhoneNumber)
        {
            if (ownPhoneNumber == callingPhonenumber)
                calledPhonenumber = "Private";
            else if (ownPhoneNumber == calledPhonenumber)
                callingPhonenumber = "Private";
        }

        /// <summary>
        /// Goes through the property setters, back to Unknown and empty strings, and takes a fresh
        /// UTC timestamp.
        /// </summary>
        internal void ResetToDefault()
        {
            State = MobilePhoneState.Unknown;
            Timestamp = DateTime.UtcNow;
            CallingPhonenumber = "";
            CalledPhonenumber = "";
            CallID = "";
        }

        /// <summary>
        /// Equal when the other object is this type and state, both numbers and CallID all match,
        /// with the strings compared ordinally; Timestamp is ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is BelverexNOMobilePhoneStateData) &&
                (state.Equals((obj as BelverexNOMobilePhoneStateData).state)) &&
                (callingPhonenumber.Equals((obj as BelverexNOMobilePhoneStateData).callingPhonenumber)) &&
                (calledPhonenumber.Equals((obj as BelverexNOMobilePhoneStateData).calledPhonenumber)) &&
                (callID.Equals((obj as BelverexNOMobilePhoneStateData).callID));
        }

        /// <summary>
        /// Joins the four fields that Equals compares with bitwise AND and leaves Timestamp out, so
        /// records that Equals matches get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return state.GetHashCode() &
                callingPhonenumber.GetHashCode() &
                calledPhonenumber.GetHashCode() &
                callID.GetHashCode();
        }
    }

    /// <summary>
    /// Same layout and rules as BelverexNOMobilePhoneStateData, kept as its own type for the second
    /// state channel.
    /// </summary>
    [Serializable]
    public class BelverexNOMobilePhonePresenceStateData
    {
        public MobilePhoneState State { get { return state; } set { state = value; } }
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }
        public string CallingPhonenumber { get { return callingPhonenumber; } set { callingPhonenumber = value; } }
        public string CalledPhonenumber { get { return calledPhonenumber; } set { calledPhonenumber = value; } }
        public string CallID { get { return callID; } set { callID = value; } }

        private MobilePhoneState state;
        private DateTime timestamp;
        private string callingPhonenumber;
        private string calledPhonenumber;
        private string callID;

        public BelverexNOMobilePhonePresenceStateData()
            : this(MobilePhoneState.Unknown, "", "", "")
        { }

        public BelverexNOMobilePhonePresenceStateData(MobilePhoneState state, string callingPhonenumber, string calledPhonenumber, string callID)
            : this(state, callingPhonenumber, calledPhonenumber, callID, DateTime.UtcNow)
        { }

        public BelverexNOMobilePhonePresenceStateData(MobilePhoneState state, string callingPhonenumber, string calledPhonenumber, string callID, DateTime timestamp)
        {
            this.state = state;
            this.timestamp = timestamp;
            this.callingPhonenumber = callingPhonenumber;
            this.calledPhonenumber = calledPhonenumber;
            this.callID = callID;
        }

        /// <summary>
        /// Uses the same caller-first rule as the call-state record: whichever number does not
        /// match ownPhoneNumber becomes "Private".
        /// </summary>
        public void Privatize(string ownPhoneNumber)
        {
            if (ownPhoneNumber == callingPhonenumber)
                calledPhonenumber = "Private";
            else if (ownPhoneNumber == calledPhonenumber)
                callingPhonenumber = "Private";
        }

        internal void ResetToDefault()
        {
            State = MobilePhoneState.Unknown;
            Timestamp = DateTime.UtcNow;
            CallingPhonenumber = "";
            CalledPhonenumber = "";
            CallID = "";
        }

        /// <summary>
        /// Only another BelverexNOMobilePhonePresenceStateData can be equal. A call-state record
        /// with identical fields is not equal, because the is check fails.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is BelverexNOMobilePhonePresenceStateData) &&
                (state.Equals((obj as BelverexNOMobilePhonePresenceStateData).state)) &&
                (callingPhonenumber.Equals((obj as BelverexNOMobilePhonePresenceStateData).callingPhonenumber)) &&
                (calledPhonenumber.Equals((obj as BelverexNOMobilePhonePresenceStateData).calledPhonenumber)) &&
                (callID.Equals((obj as BelverexNOMobilePhonePresenceStateData).callID));
        }

        public override int GetHashCode()
        {
            return state.GetHashCode() &
                callingPhonenumber.GetHashCode() &
                calledPhonenumber.GetHashCode() &
                callID.GetHashCode();
        }
    }

    /// <summary>
    /// Do-not-disturb state: whether it is on, an optional start and end, a reason, and the time
    /// the record was taken.
    /// </summary>
    [Serializable]
    public class BelverexNOMobileDNDStateData
    {
        public bool Active { get { return active; } set { active = value; } }
        public DateTime? EndDateTime { get { return endDateTime; } set { endDateTime = value; } }
        public DateTime? StartDateTime { get { return startDateTime; } set { startDateTime = value; } }
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }
        public string Reason { get { return reason; } set { reason = value; } }

        private bool active;
        private DateTime? endDateTime;
        private DateTime? startDateTime;
        private DateTime timestamp;
        private string reason;

        /// <summary>
        /// Every overload ends in the five-argument constructor. Those without a timestamp use the
        /// current UTC time, and those without start or end leave both null.
        /// </summary>
        public BelverexNOMobileDNDStateData()
            : this(false)
        { }

        public BelverexNOMobileDNDStateData(bool active)
            : this(active, "", DateTime.UtcNow)
        { }

        public BelverexNOMobileDNDStateData(bool active, string reason)
            : this(active, reason, DateTime.UtcNow)
        { }

        public BelverexNOMobileDNDStateData(bool active, string reason, DateTime timestamp)
            : this(active, reason, null, null, timestamp)
        { }

        public BelverexNOMobileDNDStateData(bool active, string reason, DateTime? startDateTime, DateTime? endDateTime)
            : this(active, reason, startDateTime, endDateTime, DateTime.UtcNow)
        { }

        public BelverexNOMobileDNDStateData(bool active, string reason, DateTime? startDateTime, DateTime? endDateTime, DateTime timestamp)
        {
            this.active = active;
            this.timestamp = timestamp;
            this.reason = reason;
            this.startDateTime = startDateTime;
            this.endDateTime = endDateTime;
        }

        /// <summary>
        /// Turns DND off, clears the reason and both optional times, and takes a fresh UTC
        /// timestamp.
        /// </summary>
        internal void ResetToDefault()
        {
            Active = false;
            Timestamp = DateTime.UtcNow;
            Reason = "";
            StartDateTime = null;
            EndDateTime = null;
        }

        /// <summary>
        /// Compares Active and Reason first, then each optional time. Two missing times count as
        /// equal, one missing and one present do not, and two present times must be equal
        /// DateTimes. Timestamp is ignored.
        /// </summary>
        public override bool Equals(object obj)
        {

            if ((obj is BelverexNOMobileDNDStateData) &&
                (active.Equals((obj as BelverexNOMobileDNDStateData).active)) &&
                (reason.Equals((obj as BelverexNOMobileDNDStateData).reason)))
            {
                if (startDateTime.HasValue == (obj as BelverexNOMobileDNDStateData).startDateTime.HasValue)
                {
                    if (startDateTime.HasValue && !startDateTime.Value.Equals((obj as BelverexNOMobileDNDStateData).startDateTime.Value))
                        return false;
                }
                else
                    return false;
                if (endDateTime.HasValue == (obj as BelverexNOMobileDNDStateData).endDateTime.HasValue)
                {
                    if (endDateTime.HasValue && !endDateTime.Value.Equals((obj as BelverexNOMobileDNDStateData).endDateTime.Value))
                        return false;
                }
                else
                    return false;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the hash from the fields that Equals uses, joined with bitwise AND, and skips
        /// start and end when they are absent.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            if (startDateTime.HasValue)
                hash &= startDateTime.GetHashCode();
            if (endDateTime.HasValue)
                hash &= endDateTime.GetHashCode();
            return hash &
                active.GetHashCode() &
                reason.GetHashCode();
        }
    }
}
