/*
 * Two serializable records for call-center queue updates: CallCenterQueueData carries an array of
 * QueueEntryData with the reason for the update, a position and a sequence number, and each
 * QueueEntryData holds one queued call's id, remote party and add and remove times.
 * GetQueueUpdateReason maps text to the update-reason enum. Equals on the outer record compares
 * reason, position and entries without regard to order, handing each entry comparison to
 * QueueEntryData.Equals, which uses PartyInformationData.Equals for the remote party.
 */
using System;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence {
    [Serializable]
    public class CallCenterQueueData {
        /// <summary>
        /// Exposed as CallCenterQueues; may be null, which Equals treats as equal only to another
        /// null array.
        /// </summary>
        private QueueEntryData[] queueEntries;
        private QueueUpdateReason queueUpdateReason;
        private long position;
        /// <summary>
        /// Stored and exposed, but Equals doesn't compare it.
        /// </summary>
        private int sequenceNumber;

        public QueueEntryData[] CallCenterQueues {
            get {
                return queueEntries;
            }
            set {
                queueEntries = value;
            }
        }

        public QueueUpdateReason QueueUpdateReason {
            get {
                return queueUpdateReason;
            }
            set {
                queueUpdateReason = value;
            }
        }

        public long Position {
            get {
                return position;
            }
            set {
                position = value;
            }
        }

        public int SequenceNumber {
            get {
                return sequenceNumber;
            }
            set {
                sequenceNumber = value;
            }
        }

        /// <summary>
        /// Starts with no entries, an Unknown reason, position 0 and sequence number 0.
        /// </summary>
        public CallCenterQueueData()
            : this(null, QueueUpdateReason.Unknown , 0, 0) {
        }

        /// <summary>
        /// Keeps the entries array by reference, so later changes to the caller's array show
        /// through here.
        /// </summary>
        public CallCenterQueueData(QueueEntryData[] queueEntries, QueueUpdateReason queueUpdateReason, long position, int sequenceNumber) {
            this.queueUpdateReason = queueUpdateReason;
            this.position = position;
            this.sequenceNumber = sequenceNumber;
            this.queueEntries = queueEntries;
        }

        /// <summary>
        /// Only "CFGNA External Timeout" also has a compact spelling; the other reasons match one
        /// exact, case-sensitive text, and null or unmatched text gives Unknown.
        /// </summary>
        public static QueueUpdateReason GetQueueUpdateReason (string queueUpdateReason) {
            if (queueUpdateReason == null) { return QueueUpdateReason.Unknown; }
            switch (queueUpdateReason) {
                case "Abandoned":
                    return QueueUpdateReason.Abandoned;

                case "Added":
                    return QueueUpdateReason.Added;

                case "Answered":
                    return QueueUpdateReason.Answered;

                case "CFGNA External Timeout":
                    return QueueUpdateReason.CFGNAExternalTimeout;

                case "CFGNAExternalTimeout":
                    return QueueUpdateReason.CFGNAExternalTimeout;

                case "Overflow":
                    return QueueUpdateReason.Overflow;

                case "Reordered":
                    return QueueUpdateReason.Reordered;

                case "Transferred":
                    return QueueUpdateReason.Transferred;

                case "Updated":
                    return QueueUpdateReason.Updated;
            }
            return QueueUpdateReason.Unknown;
        }

        public override bool Equals (object obj) {
            // Reason and position are compared first; if both match, the entries decide.
            if (obj == null || !(obj is CallCenterQueueData) || !queueUpdateReason.Equals((obj as CallCenterQueueData).QueueUpdateReason) || !position.Equals((obj as CallCenterQueueData).Position)) { return false; }

            // Entries match when both arrays are null, or when both have the same length and each
            // entry here equals some entry in other, so the order of entries doesn't matter.
            if (queueEntries != null) {
                if ((obj as CallCenterQueueData).queueEntries != null && queueEntries.Length == (obj as CallCenterQueueData).queueEntries.Length) {
                    for (int i = 0; i < queueEntries.Length; i++) {
                        Boolean found = false;
                        for (int j = 0; j < (obj as CallCenterQueueData).queueEntries.Length; j++) {
                            // Calls Equals on other's element, and the scan goes on after a match;
                            // found only records whether any match exists.
                            if ((obj as CallCenterQueueData).queueEntries[j].Equals(queueEntries[i])) {
                                found = true;
                            }
                        }
                        if (!found) { return false; }
                    }
                } else { return false; }
            } else if (queueEntries == null && (obj as CallCenterQueueData).queueEntries != null) { return false; }

            return true;
        }

        public override int GetHashCode () {
            int hashCode = 0;

            if (queueEntries != null) { hashCode = hashCode & queueEntries.GetHashCode(); }

            return hashCode & queueUpdateReason.GetHashCode() & position.GetHashCode();
        }
    }

    /// <summary>
    /// One queued call; the parameterless constructor gives an empty id, no remote party and zero
    /// times.
    /// </summary>
    [Serializable]
    public class QueueEntryData {
        private string callId;
        private PartyInformationData remoteParty;
        private long addTime;
        private long removeTime;

        public string CallId {
            get {
                return callId;
            }
            set {
                callId = value;
            }
        }

        public PartyInformationData RemoteParty {
            get {
                return remoteParty;
            }
            set {
                remoteParty = value;
            }
        }

        public long AddTime {
            get {
                return addTime;
            }
            set {
                addTime = value;
            }
        }

        public long RemoveTime {
            get {
                return removeTime;
            }
            set {
                removeTime = value;
            }
        }

        public QueueEntryData()
        : this("", null, 0, 0) {
        }

        public QueueEntryData (string callId, PartyInformationData remoteParty, long addTime, long removeTime) {
            this.callId = callId;
            this.remoteParty = remoteParty;
            this.addTime = addTime;
            this.removeTime = removeTime;
        }

        public override bool Equals (object obj) {
            // The is test also returns false for a null obj, so the casts below always succeed.
            if (!(obj is QueueEntryData)) {return false;  }

            // A null remoteParty equals only a null one; otherwise PartyInformationData.Equals
            // decides.
            if (remoteParty != null && !remoteParty.Equals((obj as QueueEntryData).remoteParty)) { return false; }
            if (remoteParty == null && (obj as QueueEntryData).remoteParty != null) {return false;  }

            // callId is dereferenced on this instance, so it must be non-null; the parameterless
            // constructor supplies "".
            return callId.Equals((obj as QueueEntryData).callId) && addTime.Equals((obj as QueueEntryData).addTime) && removeTime.Equals((obj as QueueEntryData).removeTime);
        }

        public override int GetHashCode () {
            int hashCode = 0;

            if (remoteParty != null) { hashCode = hashCode & remoteParty.GetHashCode(); }

            return hashCode & callId.GetHashCode() & addTime.GetHashCode() & removeTime.GetHashCode();
        }
    }
}
