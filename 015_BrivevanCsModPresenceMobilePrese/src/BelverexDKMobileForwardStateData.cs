/*
 * Holds a forward state, redirect number and recording time for one subscriber. The constructors
 * default to Disabled, an empty number and the current UTC time, and ResetToDefault restores those
 * values in place.
 */
using System;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    /// <summary>
    /// Call-forwarding state of a Belverex DK subscriber, with the redirect number.
    /// </summary>
    [Serializable]
    public class BelverexDKMobileForwardStateData
    {
        private MobileForwardState state;
        private string redirectNumber;
        private DateTime timestamp;

        public MobileForwardState State { get => state; set => state = value; }
        public string RedirectNumber { get => redirectNumber; set => redirectNumber = value; }
        public DateTime Timestamp { get => timestamp; set => timestamp = value; }

        public BelverexDKMobileForwardStateData() : this(MobileForwardState.Disabled, "")
        {
        }

        public BelverexDKMobileForwardStateData(MobileForwardState state, string redirectNumber) : this(state, redirectNumber, DateTime.UtcNow)
        {
        }

        public BelverexDKMobileForwardStateData(MobileForwardState state, string redirectNumber, DateTime timestamp)
        {
            this.state = state;
            this.redirectNumber = redirectNumber;
            this.timestamp = timestamp;
        }

        /// <summary>
        /// Called by the owning Belverex DK presence object's reset; the timestamp moves to now
        /// rather than to a fixed value.
        /// </summary>
        internal void ResetToDefault()
        {
            this.state = MobileForwardState.Disabled;
            this.redirectNumber = "";
            this.timestamp = DateTime.UtcNow;
        }

        /// <summary>
        /// Only state and redirect number are compared, so records differing only in timestamp are
        /// equal. State compares by value, so the forwarding alias equals CFU.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is BelverexDKMobileForwardStateData &&
                this.state.Equals((obj as BelverexDKMobileForwardStateData).state) &&
                this.redirectNumber.Equals((obj as BelverexDKMobileForwardStateData).redirectNumber);
        }

        public override int GetHashCode()
        {
            return this.state.GetHashCode() & this.redirectNumber.GetHashCode();
        }
    }
}
