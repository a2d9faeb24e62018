/*
 * Immutable record of a host's active state, host association limit switch and hour limit, host
 * user id, and a guest's association time and phone number, all set once by the constructor.
 * Instances are ordered by host user id through an explicit IComparable implementation, which
 * sorting with the default comparer picks up.
 */
using System;

namespace Brivevan.Cs.Mod.Operator
{
    public class FreeSeatingHost : IComparable<FreeSeatingHost>
    {
        private bool active;
        private bool hostAssociationLimitEnabled;
        private int hostAssociationHourLimit;
        private string hostUserId;
        private DateTime guestAssociationTime;
        private string guestPhoneNumber;

        public FreeSeatingHost(bool active, bool hostAssociationLimitEnabled, int hostAssociationHourLimit, string hostUserId, DateTime guestAssociationTime, string guestPhoneNumber)
        {
            this.active = active;
            this.hostAssociationLimitEnabled = hostAssociationLimitEnabled;
            this.hostAssociationHourLimit = hostAssociationHourLimit;
            this.hostUserId = hostUserId;
            this.guestAssociationTime = guestAssociationTime;
            this.guestPhoneNumber = guestPhoneNumber;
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

        /// <summary>
        /// Returns the value passed to the constructor as guestAssociationTime.
        /// </summary>
        public DateTime HostAssociationTime
        {
            get { return guestAssociationTime; }
        }

        public string GuestPhoneNumber
        {
            get { return guestPhoneNumber; }
        }

        /// <summary>
        /// Reachable only through IComparable&lt;FreeSeatingHost&gt;; uses string.CompareTo, which
        /// is culture-sensitive, and needs both other and hostUserId to be non-null.
        /// </summary>
        int IComparable<FreeSeatingHost>.CompareTo(FreeSeatingHost other)
        {
            return hostUserId.CompareTo(other.hostUserId);
        }
    }
}
