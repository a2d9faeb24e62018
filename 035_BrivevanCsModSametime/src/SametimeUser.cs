/*
 * Holds one Sametime contact's presence as DataProvider caches it. An instance is built either
 * from a status update or as a placeholder for a known ID, and only the status can change
 * afterwards, through SetStatus on logout. ToStatus maps the client's STStatus values onto the
 * Status enum.
 */
using Sydelio;

namespace Brivevan.Cs.Mod.Sametime
{
    public class SametimeUser
    {
        private string displayName;

        public string DisplayName
        {
            get { return displayName; }
        }

        private string groupName;

        public string GroupName
        {
            get { return groupName; }
        }

        private string sametimeID;

        public string SametimeID
        {
            get { return sametimeID; }
        }

        private bool isExternal;

        public bool IsExternal
        {
            get { return isExternal; }
        }

        private Status status;

        public Status Status
        {
            get { return status; }
        }

        internal void SetStatus(Status value)
        {
            status = value;
        }

        private string statusDescription;

        public string StatusDescription
        {
            get { return statusDescription; }
        }

        /// <summary>
        /// Copies a status update in full; DataProvider stores the result under e.ID.
        /// </summary>
        public SametimeUser(StatusUpdateEventArgs e)
        {
            this.displayName = e.DisplayName;
            this.groupName = e.GroupName;
            this.isExternal = e.IsExternal;
            this.sametimeID = e.ID;
            this.status = ToStatus(e.Status);
            this.statusDescription = e.StatusDescription;
        }

        /// <summary>
        /// Placeholder with empty texts and UNKNOWN status, used for IDs that come from the
        /// subscription list.
        /// </summary>
        public SametimeUser(string id)
        {
            this.displayName = "";
            this.groupName = "";
            this.isExternal = false;
            this.sametimeID = id;
            this.status = Status.UNKNOWN;
            this.statusDescription = "";

        }

        /// <summary>
        /// A single shared instance with an empty ID. DataProvider stores it for every Dn that is
        /// waiting for its first status update, so its SametimeID does not match the cache key.
        /// </summary>
        public static SametimeUser Empty = new SametimeUser(string.Empty);

        /// <summary>
        /// STS_UNANSWERED becomes Offline; any value not listed falls through to UNKNOWN, the same
        /// status DataProvider sets on logout.
        /// </summary>
        private Status ToStatus(STStatus ztStatus)
        {
            switch(ztStatus)
            {
                case STStatus.STS_UNANSWERED: return Status.Offline;
                case STStatus.STS_ACTIVE: return Status.Active;
                case STStatus.STS_AWAY: return Status.Away;
                case STStatus.STS_CONNECTING: return Status.Connecting;
                case STStatus.STS_DND: return Status.Do_not_disturb;
                case STStatus.STS_IN_MEETING: return Status.In_meeting;
                case STStatus.STS_MOBILE: return Status.Mobile;
                case STStatus.STS_ACTIVE_MOBILE: return Status.Active_mobile;
                case STStatus.STS_DONT_CARE: return Status.Dont_care;
                case STStatus.STS_OTHER: return Status.Other;
                case STStatus.STS_NOT_USING: return Status.Not_using;
                default:
                    return Status.UNKNOWN;
            }
        }
    }
}
