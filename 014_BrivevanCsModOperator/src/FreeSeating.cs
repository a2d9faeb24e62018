/*
 * Immutable record holding an active flag, a host user id and association time, and separate
 * on/off switches with hour limits for host and guest associations, all fixed by the constructor
 * and exposed through read-only properties. Equality and hashing look only at Active and
 * HostUserId, so two instances that differ only in limits or time count as the same entry in
 * dictionaries, sets or Contains checks.
 */
using System;

namespace Brivevan.Cs.Mod.Operator
{
    public class FreeSeating
    {
        private bool active;
        private bool hostAssociationLimitEnabled;
        private int hostAssociationHourLimit;
        private string hostUserId;
        private DateTime hostAssociationTime;
        private bool guestAssociationLimitEnabled;
        private int guestAssociationHourLimit;

        public FreeSeating(bool active, bool hostAssociationLimitEnabled, int hostAssociationHourLimit, string hostUserId, DateTime hostAssociationTime, bool guestAssociationLimitEnabled, int guestAssociationHourLimit)
        {
            this.active = active;
            this.hostAssociationLimitEnabled = hostAssociationLimitEnabled;
            this.hostAssociationHourLimit = hostAssociationHourLimit;
            this.hostUserId = hostUserId;
            this.hostAssociationTime = hostAssociationTime;
            this.guestAssociationLimitEnabled = guestAssociationLimitEnabled;
            this.guestAssociationHourLimit = guestAssociationHourLimit;
        }

        public bool Active
        {
            get { return active; }
        }

        public bool HostAssociationLimitEnabled
        {
            get { return hostAssociationLimitEnabled; }
        }

        public int HostAssociationHourLimit
        {
            get { return hostAssociationHourLimit; }
        }

        public string HostUserId
        {
            get { return hostUserId; }
        }

        public DateTime HostAssociationTime
        {
            get { return hostAssociationTime; }
        }

        public bool GuestAssociationLimitEnabled
        {
            get { return guestAssociationLimitEnabled; }
        }

        public int GuestAssociationHourLimit
        {
            get { return guestAssociationHourLimit; }
        }

        /// <summary>
        /// Returns false for null or for any object that is not a FreeSeating; the limit switches,
        /// hour limits and time are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            FreeSeating item = obj as FreeSeating;
            if (item == null)
            {
                return false;
            }
            return Active == item.Active && HostUserId == item.HostUserId;
        }

        /// <summary>
        /// Hashes the same two fields Equals compares, e.g. Active true and id "u1" hash the string
        /// "Trueu1"; a null id adds nothing, which matches Equals treating two null ids as equal.
        /// </summary>
        public override int GetHashCode()
        {
            return (Active.ToString() + HostUserId).GetHashCode();
        }
    }
}
