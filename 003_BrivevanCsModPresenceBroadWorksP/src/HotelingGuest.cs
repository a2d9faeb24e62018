/*
 * Holds one hoteling guest's settings: whether it is active, the host user it is tied to, when
 * that association began, and separate on/off switches and hour limits for the host side and the
 * guest side. Optional values are nullable and paired with ShouldSerialize methods, so serializers
 * that follow that naming pattern, such as XmlSerializer, leave them out when unset. Equals
 * compares every field by value, so two instances built from the same settings are equal.
 */
using System;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    [Serializable]
    public class HotelingGuest
    {
        private bool active;
        private string hotelingHostUserId;
        private DateTime? hostAssociationTime;
        private bool hostAssociationLimitEnabled;
        private int? hostAssociationHourLimit;
        private bool guestAssociationLimitEnabled;
        private int? guestAssociationHourLimit;

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public string HotelingHostUserId
        {
            get { return hotelingHostUserId; }
            set { hotelingHostUserId = value; }
        }

        /// <summary>
        /// XmlSerializer finds this method by its name. Returning false while HostAssociationTime
        /// is null makes it leave the element out instead of writing a nil element.
        /// </summary>
        public bool ShouldSerializeHostAssociationTime()
        {
            return HostAssociationTime.HasValue;
        }

        public DateTime? HostAssociationTime
        {
            get { return hostAssociationTime; }
            set { hostAssociationTime = value; }
        }

        public bool HostAssociationLimitEnabled
        {
            get { return hostAssociationLimitEnabled; }
            set { hostAssociationLimitEnabled = value; }
        }

        /// <summary>
        /// This follows the same pattern for HostAssociationHourLimit. Only null is skipped, so a
        /// limit of 0 still has a value and is written.
        /// </summary>
        public bool ShouldSerializeHostAssociationHourLimit()
        {
            return HostAssociationHourLimit.HasValue;
        }

        public int? HostAssociationHourLimit
        {
            get { return hostAssociationHourLimit; }
            set { hostAssociationHourLimit = value; }
        }

        public bool GuestAssociationLimitEnabled
        {
            get { return guestAssociationLimitEnabled; }
            set { guestAssociationLimitEnabled = value; }
        }

        /// <summary>
        /// This applies the same rule to GuestAssociationHourLimit.
        /// </summary>
        public bool ShouldSerializeGuestAssociationHourLimit()
        {
            return GuestAssociationHourLimit.HasValue;
        }

        public int? GuestAssociationHourLimit
        {
            get { return guestAssociationHourLimit; }
            set { guestAssociationHourLimit = value; }
        }

        /// <summary>
        /// The parameters are not in field order, and several booleans and int? values sit next to
        /// each other. Swapping two positional arguments of the same type still compiles, so named
        /// arguments keep calls readable.
        /// </summary>
        public HotelingGuest(bool active, bool guestAssociationLimitEnabled, int? guestAssociationHourLimit, string hotelingHostUserId, DateTime? hostAssociationTime, bool hostAssociationLimitEnabled, int? hostAssociationHourLimit)
        {
            this.hotelingHostUserId = hotelingHostUserId;
            this.active = active;
            this.guestAssociationLimitEnabled = guestAssociationLimitEnabled;
            this.guestAssociationHourLimit = guestAssociationHourLimit;
            this.hostAssociationLimitEnabled = hostAssociationLimitEnabled;
            this.hostAssociationHourLimit = hostAssociationHourLimit;
            this.hostAssociationTime = hostAssociationTime;
        }

        /// <summary>
        /// This constructor leaves every field at its default (false or null). Serializers such as
        /// XmlSerializer need it so they can create an instance before setting properties.
        /// </summary>
        public HotelingGuest() { }


        public override bool Equals(object obj)
        {
            // A null obj fails the is test, so Equals(null) returns false rather than throwing. An
            // instance of a subclass passes the test.
            if (!(obj is HotelingGuest))
                return false;
            var otherHg = obj as HotelingGuest;
            // For strings, != is the overloaded value comparison, which is ordinal and
            // case-sensitive. Two null host user ids count as equal, but "abc" and "ABC" do not.
            if (this.active != otherHg.active || this.hotelingHostUserId != otherHg.hotelingHostUserId ||
                this.guestAssociationLimitEnabled != otherHg.guestAssociationLimitEnabled || this.hostAssociationLimitEnabled != otherHg.hostAssociationLimitEnabled)
                return false;
            else if (this.guestAssociationHourLimit.HasValue && !otherHg.guestAssociationHourLimit.HasValue || (!this.guestAssociationHourLimit.HasValue && otherHg.guestAssociationHourLimit.HasValue) || (!this.guestAssociationHourLimit.Equals(otherHg.guestAssociationHourLimit)))
                return false;
            else if (this.hostAssociationHourLimit.HasValue && !otherHg.hostAssociationHourLimit.HasValue || (!this.hostAssociationHourLimit.HasValue && otherHg.hostAssociationHourLimit.HasValue) || (!this.hostAssociationHourLimit.Equals(otherHg.hostAssociationHourLimit)))
                return false;
            else if (this.hostAssociationTime.HasValue && !otherHg.hostAssociationTime.HasValue || (!this.hostAssociationTime.HasValue && otherHg.hostAssociationTime.HasValue) || (!this.hostAssociationTime.Equals(otherHg.hostAssociationTime)))
                return false;
            

            // This line is reached only when all seven fields match. Nullable fields match when
            // both are empty or both hold the same value: two null hour limits are equal, while
            // null and 0 are not.
            return true;
        }

        public override int GetHashCode()
        {
            int hash = 0;
            
            if (this.guestAssociationHourLimit.HasValue && this.guestAssociationHourLimit.HasValue)
                hash &= this.guestAssociationHourLimit.GetHashCode();

            if (this.hostAssociationHourLimit.HasValue && this.hostAssociationHourLimit.HasValue)
                hash &= this.hostAssociationHourLimit.GetHashCode();

            if (this.hostAssociationTime.HasValue && this.hostAssociationTime.HasValue)
                hash &= this.hostAssociationTime.GetHashCode();

            if (this.hotelingHostUserId != null)
                hash &= this.hotelingHostUserId.GetHashCode();



            hash &= this.active.GetHashCode();
            hash &= this.guestAssociationLimitEnabled.GetHashCode();
            hash &= this.hostAssociationLimitEnabled.GetHashCode();

            return hash;
        }

    }
}
