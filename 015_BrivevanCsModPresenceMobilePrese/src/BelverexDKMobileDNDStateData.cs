/*
 * Holds one subscriber's do-not-disturb state: an active flag, a reason string, an optional start
 * and end, and the time the state was recorded. The constructors chain down to the five-argument
 * one. A missing reason becomes an empty string, missing bounds become null and a missing
 * timestamp becomes the current UTC time. ResetToDefault returns an existing instance to that same
 * default in place. Equals compares everything except the timestamp.
 */
using System;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    /// <summary>
    /// Do-not-disturb period of a Belverex DK subscriber. A null start or end means that bound is
    /// not set.
    /// </summary>
    [Serializable]

    public class BelverexDKMobileDNDStateData
    {
        private bool active;
        private DateTime? endDateTime;
        private DateTime? startDateTime;

        /// <summary>
        /// Not part of Equals or the hash, so two states recorded at different times but otherwise
        /// alike compare equal.
        /// </summary>
        private DateTime timestamp;
        private string reason;

        public bool Active { get => active; set => active = value; }
        public DateTime? EndDateTime { get => endDateTime; set => endDateTime = value; }
        public DateTime? StartDateTime { get => startDateTime; set => startDateTime = value; }
        public DateTime Timestamp { get => timestamp; set => timestamp = value; }
        public string Reason { get => reason; set => reason = value; }

        /// <summary>
        /// Gives an inactive state with an empty reason, no bounds and the current UTC time, the
        /// same values ResetToDefault sets.
        /// </summary>
        public BelverexDKMobileDNDStateData() : this(false)
        {
        }

        public BelverexDKMobileDNDStateData(bool active) : this(active, "", DateTime.UtcNow)
        {
        }

        public BelverexDKMobileDNDStateData(bool active, string reason) : this(active, reason, DateTime.UtcNow)
        {
        }

        public BelverexDKMobileDNDStateData(bool active, string reason, DateTime timestamp) : this(active, reason, null, null, timestamp)
        {
        }

        public BelverexDKMobileDNDStateData(bool active, string reason, DateTime? startDateTime, DateTime? endDateTime) : this(active, reason, startDateTime, endDateTime, DateTime.UtcNow)
        {
        }

        public BelverexDKMobileDNDStateData(bool active, string reason, DateTime? startDateTime, DateTime? endDateTime, DateTime timestamp)
        {
            this.active = active;
            this.timestamp = timestamp;
            this.reason = reason;
            this.startDateTime = startDateTime;
            this.endDateTime = endDateTime;
        }

        /// <summary>
        /// Called by the owning Belverex DK presence object's reset. It clears this instance in
        /// place, so every holder of the reference sees the change, and it moves the timestamp to
        /// now rather than to a fixed value.
        /// </summary>
        internal void ResetToDefault()
        {
            this.active = false;
            this.timestamp = DateTime.UtcNow;
            this.reason = "";
            this.startDateTime = null;
            this.endDateTime = null;
        }

        /// <summary>
        /// Equal means the same active flag and reason, plus matching bounds, where a bound matches
        /// only when both sides are null or both hold the same DateTime. Example: a null start here
        /// against a set start there fails the HasValue comparison and returns false, whatever the
        /// other fields hold.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is BelverexDKMobileDNDStateData &&
                this.active.Equals((obj as BelverexDKMobileDNDStateData).active) &&
                this.reason.Equals((obj as BelverexDKMobileDNDStateData).reason))
            {
                if (this.startDateTime.HasValue == (obj as BelverexDKMobileDNDStateData).startDateTime.HasValue)
                {
                    if (this.startDateTime.HasValue && !this.startDateTime.Value.Equals((obj as BelverexDKMobileDNDStateData).startDateTime.Value))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                // The end bound is checked the same way as the start, so both bounds must pass
                // before true is returned.
                if (this.endDateTime.HasValue == (obj as BelverexDKMobileDNDStateData).endDateTime.HasValue)
                {
                    if (this.endDateTime.HasValue && !this.endDateTime.Value.Equals((obj as BelverexDKMobileDNDStateData).endDateTime.Value))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            int startHash = 0;
            int endHash = 0;

            if (this.startDateTime.HasValue)
            {
                startHash &= this.startDateTime.GetHashCode();
            }

            if (this.endDateTime.HasValue)
            {
                endHash &= this.endDateTime.GetHashCode();
            }

            return startHash & endHash & this.active.GetHashCode() & this.reason.GetHashCode();
        }
    }
}
