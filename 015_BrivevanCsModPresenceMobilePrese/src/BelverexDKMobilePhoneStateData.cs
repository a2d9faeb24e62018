/*
 * Holds a subscriber's call state, the calling and called numbers, a call ID and the recording
 * time. The constructors default to Unknown with empty strings and the current UTC time, and
 * ResetToDefault restores that in place. Privatize hides the other party's number relative to the
 * subscriber's own. Equals compares state, both numbers and the call ID, but not the timestamp.
 */
using System;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    /// <summary>
    /// Call state of a Belverex DK subscriber with both ends of the call and a call ID.
    /// </summary>
    [Serializable]
    public class BelverexDKMobilePhoneStateData
    {
        private MobilePhoneState state;
        private DateTime timestamp;

        private string callingPhonenumber;
        private string calledPhonenumber;
        private string callID;

        public MobilePhoneState State { get => state; set => state = value; }
        public DateTime Timestamp { get => timestamp; set => timestamp = value; }
        public string CallingPhonenumber { get => callingPhonenumber; set => callingPhonenumber = value; }
        public string CalledPhonenumber { get => calledPhonenumber; set => calledPhonenumber = value; }
        public string CallID { get => callID; set => callID = value; }

        public BelverexDKMobilePhoneStateData() : this(MobilePhoneState.Unknown, "", "", "")
        {
        }

        public BelverexDKMobilePhoneStateData(MobilePhoneState state, string callingPhonenumber, string calledPhonenumber, string callID) : this(state, callingPhonenumber, calledPhonenumber, callID, DateTime.UtcNow)
        {
        }

        public BelverexDKMobilePhoneStateData(MobilePhoneState state, string callingPhonenumber, string calledPhonenumber, string callID, DateTime timestamp)
        {
            this.state = state;
            this.timestamp = timestamp;
            this.callingPhonenumber = callingPhonenumber;
            this.calledPhonenumber = calledPhonenumber;
            this.callID = callID;
        }

        /// <summary>
        /// Masks only the far end of the call. If the own number is the caller, the called number
        /// becomes "Private"; otherwise, if it is the called number, the caller becomes "Private".
        /// Example: own "A", calling "A", called "B" leaves called as "Private". If neither number
        /// equals the own number, nothing changes.
        /// </summary>
        public void Privatize(string ownPhoneNumber)
        {
            if (ownPhoneNumber == this.callingPhonenumber)
            {
                this.calledPhonenumber = "Private";
            }
            else if (ownPhoneNumber == this.calledPhonenumber)
            {
                this.callingPhonenumber = "Private";
            }
        }

        /// <summary>
        /// Called by the owning Belverex DK presence object's reset; every string goes back to
        /// empty and the timestamp to now.
        /// </summary>
        internal void ResetToDefault()
        {
            this.state = MobilePhoneState.Unknown;
            this.timestamp = DateTime.UtcNow;
            this.callingPhonenumber = "";
            this.calledPhonenumber = "";
            this.callID = "";
        }

        public override bool Equals(object obj)
        {
            return obj is BelverexDKMobilePhoneStateData &&
                this.state.Equals((obj as BelverexDKMobilePhoneStateData).state) &&
                this.callingPhonenumber.Equals((obj as BelverexDKMobilePhoneStateData).callingPhonenumber) &&
                this.calledPhonenumber.Equals((obj as BelverexDKMobilePhoneStateData).calledPhonenumber) &&
                this.callID.Equals((obj as BelverexDKMobilePhoneStateData).callID);
        }

        public override int GetHashCode()
        {
            return this.state.GetHashCode() & this.callingPhonenumber.GetHashCode() & this.calledPhonenumber.GetHashCode() & this.callID.GetHashCode();
        }
    }
}
