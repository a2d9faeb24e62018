/*
 * Holds the data types a BroadWorks presence module passes around: redirection and redirect
 * records, queued call entries, play-and-collect details and results, call forwarding and call
 * service settings, hoteling host settings, and a per-user presence snapshot. Most types are
 * serializable property holders whose Equals overrides compare member by member, with two nulls
 * counting as equal and one null as unequal. Arrays of queue entries and redirections are compared
 * without regard to order. Static helpers turn wire strings into enum values: they accept both
 * hyphenated and run-together spellings and fall back to Unknown. The switch-presence type is
 * written to XML text, and both it and the presence snapshot are read back through
 * SerializeManager in UTF-8, where the readers return null instead of throwing.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    /// <summary>
    /// One redirection step of a call: the party, the reason and a counter. It is used as the
    /// element type of QueueCallEntry.Redirections, so equality of that whole array depends on the
    /// Equals below.
    /// </summary>
    [Serializable]
    public class RedirectionData
    {
        /// <summary>
        /// Chains to the three-argument constructor, so a parameterless instance starts with no
        /// party, an Unknown reason and a counter of 0.
        /// </summary>
        public RedirectionData() : this(null, RedirectReason.Unknown, 0) { }
        private PartyInformationData partyInformation;
        private RedirectReason redirectReason;
        /// <summary>
        /// Field initializers run before the constructor body, and both constructors end by
        /// assigning this field, so the initial 1 never survives construction.
        /// </summary>
        private int counter = 1;

        public PartyInformationData PartyInformation
        {
            get { return partyInformation; }
            set { partyInformation = value; }
        }
        public RedirectReason RedirectReason
        {
            get { return redirectReason; }
            set { redirectReason = value; }
        }

        public int Counter
        {
            get { return counter; }
            set { counter = value; }
        }

        public RedirectionData(PartyInformationData partyInformation, RedirectReason redirectReason, int counter)
        {
            this.partyInformation = partyInformation;
            this.redirectReason = redirectReason;
            this.counter = counter;
        }

        /// <summary>
        /// Maps a wire string to RedirectReason by exact, case-sensitive match. Every reason with a
        /// multi-word name is accepted both hyphenated and run together, so "user-busy" and
        /// "userbusy" both give UserBusy. Anything else, including null, "" or "User-Busy", gives
        /// Unknown, so the method never throws.
        /// </summary>
        public static RedirectReason GetRedirectReason(
            string redirectReason)
        {
            if (redirectReason == null)
            {
                return RedirectReason.Unknown;
            }
            switch (redirectReason)
            {
                case "unknown":
                    return RedirectReason.Unknown;
                case "user-busy":
                    return RedirectReason.UserBusy;
                case "userbusy":
                    return RedirectReason.UserBusy;
                case "no-answer":
                    return RedirectReason.NoAnswer;
                case "noanswer":
                    return RedirectReason.NoAnswer;
                case "unavailable":
                    return RedirectReason.Unavailable;
                case "unconditional":
                    return RedirectReason.Unconditional;
                case "time-of-day":
                    return RedirectReason.TimeOfDay;
                case "do-not-disturb":
                    return RedirectReason.DoNotDisturb;
                case "timeofday":
                    return RedirectReason.TimeOfDay;
                case "donotdisturb":
                    return RedirectReason.DoNotDisturb;
                case "deflection":
                    return RedirectReason.Deflection;
                case "follow-me":
                    return RedirectReason.FollowMe;
                case "out-of-service":
                    return RedirectReason.OutOfService;
                case "followme":
                    return RedirectReason.FollowMe;
                case "outofservice":
                    return RedirectReason.OutOfService;
                case "away":
                    return RedirectReason.Away;
                case "transfer":
                    return RedirectReason.Transfer;
                case "voicemail":
                    return RedirectReason.Voicemail;
                case "hunt-group":
                    return RedirectReason.HuntGroup;
                case "call-center":
                    return RedirectReason.CallCenter;
                case "huntgroup":
                    return RedirectReason.HuntGroup;
                case "callcenter":
                    return RedirectReason.CallCenter;
                case "routepoint":
                    return RedirectReason.Routepoint;
                case "route-point":
                    return RedirectReason.Routepoint;
                default:
                    return RedirectReason.Unknown;
            }
        }

        /// <summary>
        /// Equal when the other object is a RedirectionData with the same counter and reason and a
        /// party that is equal by its own Equals, or null on both sides. A null argument fails the
        /// first test because `is` is false for null.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is RedirectionData) ||
                !counter.Equals((obj as RedirectionData).counter) ||
                !redirectReason.Equals((obj as RedirectionData).RedirectReason))
            {
                return false;
            }
            else
            {
                if (partyInformation != null) {
                    if (!partyInformation.Equals((obj as RedirectionData).PartyInformation)) {
                        return false;
                    }
                } else if ((obj as RedirectionData).PartyInformation != null) {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            var hash = 0;
            if (partyInformation != null)
            {
                hash &= partyInformation.GetHashCode();
            }
            return hash & redirectReason.GetHashCode() & counter.GetHashCode();
        }
    }

    /// <summary>
    /// A single redirect record: a target address with a country code, a reason and a time held as
    /// a long.
    /// </summary>
    [Serializable]
    public class RedirectData
    {
        public string Address { get; set; }
        public int CountryCode { get; set; }
        public RedirectReason Reason { get; set; }
        public long RedirectTime { get; set; }

        /// <summary>
        /// Starts with an empty Address rather than null, zero country code and time, and an
        /// Unknown reason.
        /// </summary>
        public RedirectData() : this("", 0, RedirectReason.Unknown, 0) { }

        public RedirectData(string address, int countryCode, RedirectReason reason,
            long redirectTime)
        {
            Address = address;
            CountryCode = countryCode;
            Reason = reason;
            RedirectTime = redirectTime;
        }

        /// <summary>
        /// Compares reason, time and country code first, then Address with ordinal string equality.
        /// Two null addresses count as equal, while null against "" counts as unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is RedirectData) ||
                !Reason.Equals((obj as RedirectData).Reason) ||
                !RedirectTime.Equals((obj as RedirectData).RedirectTime) ||
                !CountryCode.Equals((obj as RedirectData).CountryCode)) {
                return false;
            } else {
                if (Address != null)
                {
                    if (!Address.Equals((obj as RedirectData).Address))
                    {
                        return false;
                    }
                }
                else if ((obj as RedirectData).Address != null) {
                    return false;
                }
                return true;
            }
        }

        public override int GetHashCode()
        {
            var hash = 0;
            if (Address != null)
            {
                hash &= Address.GetHashCode();
            }
            return hash & Reason.GetHashCode() & RedirectTime.GetHashCode() &
                   CountryCode.GetHashCode();
        }
    }

    /// <summary>
    /// Whether an agent is logged in to one call centre. There is no equality override, so two
    /// instances compare by reference.
    /// </summary>
    [Serializable]
    public class CallCenterAgentAvailabilityData
    {
        string callcenterID;
        bool loggedIn;

        public string CallcenterID
        {
            get { return callcenterID; }
            set { callcenterID = value; }
        }

        public bool LoggedIn
        {
            get { return loggedIn; }
            set { loggedIn = value; }
        }

        public CallCenterAgentAvailabilityData() { }

        public CallCenterAgentAvailabilityData(string callcenterID, bool loggedIn)
        {
            this.callcenterID = callcenterID;
            this.loggedIn = loggedIn;
        }
    }

    /// <summary>
    /// A message carrying a sequence number and a user ID that is written to and read back from an
    /// XML body.
    /// </summary>
    [Serializable]
    public class BroadWorksSwitchPresenceData
    {
        /// <summary>
        /// The value is a constant, so it belongs to the type and is not part of any instance's
        /// state.
        /// </summary>
        [XmlIgnore]
        public const string broadWorksSwitchPresenceRoutePointUri =
            "broadworks.qh.routepoint";

        /// <summary>
        /// A public field rather than a property, so callers read and write it directly.
        /// </summary>
        public int sequenceNumber;
        private string broadWorksUserID;

        public BroadWorksSwitchPresenceData() { }

        /// <summary>
        /// The routepoint ID passed in is stored as the user ID.
        /// </summary>
        public BroadWorksSwitchPresenceData(string routepointID,
            int sequenceNumber)
        {
            this.sequenceNumber = sequenceNumber;
            broadWorksUserID = routepointID;
        }

        /// <summary>
        /// Serializes this instance through SerializeManager with UTF-8 and returns the text, which
        /// FromBody reads back.
        /// </summary>
        public string AsBody()
        {
            return SerializeManager.SerializeObject(this,
                typeof(BroadWorksSwitchPresenceData), Encoding.UTF8);
        }

        /// <summary>
        /// Returns null both for a null or empty body and for any exception during deserialization
        /// or the cast, so a caller can't tell a missing body from one that failed to parse.
        /// </summary>
        public static BroadWorksSwitchPresenceData FromBody(string body)
        {
            if (string.IsNullOrEmpty(body))
            {
                return null;
            }

            try
            {
                return (BroadWorksSwitchPresenceData) SerializeManager.DeserializeObject(body,
                    typeof(BroadWorksSwitchPresenceData), Encoding.UTF8, null);
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// A snapshot of a call queue: its entries, a sequence number and the UTC time at which the
    /// object was constructed.
    /// </summary>
    [Serializable]
    public class QueueCallData
    {
        /// <summary>
        /// Null means no entries. Equals treats a null array and an empty array as different.
        /// </summary>
        private QueueCallEntry[] queueCallEntries;
        private int sequenceNumber;
        private DateTime timestamp;

        public DateTime Timestamp
        {
            get { return timestamp; }
            set { timestamp = value; }
        }

        public QueueCallEntry[] QueueCallEntries
        {
            get { return queueCallEntries; }
            set { queueCallEntries = value; }
        }

        public int SequenceNumber
        {
            get { return sequenceNumber; }
            set { sequenceNumber = value; }
        }

        public QueueCallData() : this(null, 0) { }

        public QueueCallData(QueueCallEntry[] queueCallEntries,
            int sequenceNumber)
        {
            this.sequenceNumber = sequenceNumber;
            // Stamped with the current UTC time at construction, including through the
            // parameterless constructor. A later assignment to Timestamp replaces the value.
            timestamp = DateTime.UtcNow;
            this.queueCallEntries = queueCallEntries;
        }

        /// <summary>
        /// Equal when both entry arrays are null, or when they have the same length and each entry
        /// here has an entry with the same CallId in the other array that is equal to it. Order
        /// doesn't matter: [A, B] equals [B, A] when the contents match. SequenceNumber and
        /// Timestamp take no part in the comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is QueueCallData))
            {
                return false;
            }

            // The cast cannot fail here, because the type was checked just above.
            var other = obj as QueueCallData;
            if (queueCallEntries != null)
            {
                if (other.queueCallEntries == null || queueCallEntries.Length !=
                    other.queueCallEntries.Length)
                {
                    return false;
                }
                // For entry i, scans every entry of the other array. Any entry that shares its
                // CallId must also be equal to it, or the result is false at once.
                for (var i = 0; i < queueCallEntries.Length; i++)
                {
                    // Records whether any entry in the other array had the same CallId. If none
                    // did, the arrays differ.
                    var isExisted = false;
                    for (var j = 0; j < other.queueCallEntries.Length; j++)
                    {
                        if (other.queueCallEntries[j].CallId.Equals(
                            queueCallEntries[i].CallId))
                        {
                            isExisted = true;
                            if (!queueCallEntries[i].Equals(other.queueCallEntries[j]))
                            {
                                return false;
                            }
                        }
                    }

                    if (!isExisted)
                    {
                        return false;
                    }
                }
            }
            else if (queueCallEntries == null && other.queueCallEntries != null)
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            var hash = 0;
            if (queueCallEntries != null)
            {
                hash &= queueCallEntries.GetHashCode();
            }
            return hash & sequenceNumber.GetHashCode();
        }
    }

    //Queue call data containing data of call in queue, used in Queue call data
    [Serializable]
    public class QueueCallEntry
    {
        /// <summary>
        /// Equals and GetHashCode use this without a null check, so it is expected to be non-null.
        /// The parameterless constructor sets it to "".
        /// </summary>
        private string callId;
        private string externalTrackingId;
        private PartyInformationData remoteParty;
        private long addTime;
        private long removeTime;
        private bool isBounced;
        private string dnisName;
        private string dnisNumber;
        private PlayCollectInfo playCollect;
        private bool isOutgoing;
        private long outgoingAnswerTime;
        private string answeringAgentId;
        private string answeringCallId;
        private string answeringNetworkCallId;
        /// <summary>
        /// None of the constructors assign this property, so it is null until set.
        /// </summary>
        public RedirectionData[] Redirections { get; set; }

        public string AnsweringNetworkCallId
        {
            get { return answeringNetworkCallId; }
            set { answeringNetworkCallId = value; }
        }

        public string CallId
        {
            get { return callId; }
            set { callId = value; }
        }

        public string ExternalTrackingId
        {
            get { return externalTrackingId; }
            set { externalTrackingId = value; }
        }

        public PartyInformationData RemoteParty
        {
            get { return remoteParty; }
            set { remoteParty = value; }
        }

        public long AddTime
        {
            get { return addTime; }
            set { addTime = value; }
        }

        public long RemoveTime
        {
            get { return removeTime; }
            set { removeTime = value; }
        }

        public bool IsBounced
        {
            get { return isBounced; }
            set { isBounced = value; }
        }

        public string DnisName
        {
            get { return dnisName; }
            set { dnisName = value; }
        }

        public string DnisNumber
        {
            get { return dnisNumber; }
            set { dnisNumber = value; }
        }

        public PlayCollectInfo PlayCollect
        {
            get { return playCollect; }
            set { playCollect = value; }
        }

        public bool IsOutgoing
        {
            get { return isOutgoing; }
            set { isOutgoing = value; }
        }

        public long OutgoingAnswerTime
        {
            get { return outgoingAnswerTime; }
            set { outgoingAnswerTime = value; }
        }

        public string AnsweringAgentId
        {
            get { return answeringAgentId; }
            set { answeringAgentId = value; }
        }

        public string AnsweringCallId
        {
            get { return answeringCallId; }
            set { answeringCallId = value; }
        }

        /// <summary>
        /// Strings default to "", and remote party and play collect default to null. This keeps the
        /// direct string comparisons in Equals and GetHashCode working on a default instance.
        /// </summary>
        public QueueCallEntry() : this("", "", null, 0, 0, false, "", "", null, false,
            0, "", "", "") { }

        /// <summary>
        /// Builds a copy of e member by member. Referenced objects such as RemoteParty and
        /// PlayCollect are shared with e, not cloned.
        /// </summary>
        public QueueCallEntry(QueueCallEntry e) : 
            this(e.callId, e.externalTrackingId, e.remoteParty, e.addTime,
            e.removeTime, e.isBounced, e.dnisName, e.dnisNumber, e.playCollect,
            e.isOutgoing, e.outgoingAnswerTime, e.answeringAgentId, e.answeringCallId, e.answeringNetworkCallId) { }

        public QueueCallEntry(string callId, string externalTrackingId,
            PartyInformationData remoteParty, long addTime,
            long removeTime, bool isBounced, string dnisName, string dnisNumber,
            PlayCollectInfo playCollect, bool isOutgoing, long outgoingAnswerTime,
            string answeringAgentId, string answeringCallId, string answeringNetworkCallId)
        {
            this.callId = callId;
            this.externalTrackingId = externalTrackingId;
            this.remoteParty = remoteParty;
            this.addTime = addTime;
            this.removeTime = removeTime;
            this.isBounced = isBounced;
            this.dnisName = dnisName;
            this.dnisNumber = dnisNumber;
            this.playCollect = playCollect;
            this.isOutgoing = isOutgoing;
            this.outgoingAnswerTime = outgoingAnswerTime;
            this.answeringAgentId = answeringAgentId;
            this.answeringCallId = answeringCallId;
            this.answeringNetworkCallId = answeringNetworkCallId;
        }

        /// <summary>
        /// Compares the nullable members (remote party, play collect, redirections, and the
        /// answering and tracking IDs) first, treating two nulls as equal and one null as unequal.
        /// It then compares the remaining values and strings directly.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is QueueCallEntry))
            {
                return false;
            }
            var qceObj = obj as QueueCallEntry;
            if (remoteParty != null)
            {
                if (!remoteParty.Equals(qceObj.remoteParty))
                {
                    return false;
                }
            }
            else if (qceObj.remoteParty != null)
            {
                return false;
            }
            if (playCollect != null)
            {
                if (!playCollect.Equals(qceObj.playCollect))
                {
                    return false;
                }
            }
            else if (qceObj.playCollect != null)
            {
                return false;
            }
            // Redirections are compared without regard to order: the lengths must match, and each
            // redirection here must equal one somewhere in the other array under
            // RedirectionData.Equals.
            if (Redirections != null) {
                if (qceObj.Redirections == null ||
                    Redirections.Length != qceObj.Redirections.Length) {
                    return false;
                }

                for (var i = 0; i < Redirections.Length; i++) {
                    var found = false;
                    for (var j = 0; j < qceObj.Redirections.Length; j++) {
                        if (Redirections[i].Equals(qceObj.Redirections[j])) {
                            found = true;
                        }
                    }

                    if (!found) {
                        return false;
                    }
                }
            } else if (qceObj.Redirections != null) {
                return false;
            }
            if (answeringAgentId != null)
            {
                if (!answeringAgentId.Equals(qceObj.answeringAgentId))
                {
                    return false;
                }
            }
            else if (qceObj.answeringAgentId != null)
            {
                return false;
            }
            if (answeringCallId != null)
            {
                if (!answeringCallId.Equals(qceObj.answeringCallId))
                {
                    return false;
                }
            }
            else if (qceObj.answeringCallId != null)
            {
                return false;
            }
            if (answeringNetworkCallId != null) {
                if (!answeringNetworkCallId.Equals(qceObj.answeringNetworkCallId)) {
                    return false;
                }
            } else if (qceObj.answeringNetworkCallId != null) {
                return false;
            }
            if (externalTrackingId != null)
            {
                if (!externalTrackingId.Equals(qceObj.externalTrackingId))
                {
                    return false;
                }
            }
            else if (qceObj.externalTrackingId != null)
            {
                return false;
            }
            // These members get no null check, so callId, dnisName and dnisNumber must be non-null
            // on this instance. The strings are compared ordinally.
            if (!callId.Equals(qceObj.callId) || !addTime.Equals(qceObj.addTime) || !removeTime.Equals(qceObj.removeTime) || !isBounced.Equals(qceObj.isBounced) || !dnisName.Equals(qceObj.dnisName) || !dnisNumber.Equals(qceObj.dnisNumber) || !isOutgoing.Equals(qceObj.isOutgoing) || !outgoingAnswerTime.Equals(qceObj.outgoingAnswerTime))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            int hash = 0;

            if (remoteParty != null)
            {
                hash &= remoteParty.GetHashCode();
            }

            if (playCollect != null)
            {
                hash &= playCollect.GetHashCode();
            }
            if (Redirections != null)
            {
                hash &= Redirections.GetHashCode();
            }

            if (answeringAgentId != null)
            {
                hash &= answeringAgentId.GetHashCode();
            }
            if (answeringCallId != null)
            {
                hash &= answeringCallId.GetHashCode();
            }
            if (answeringNetworkCallId != null) {
                hash &= answeringNetworkCallId.GetHashCode();
            }

            if (externalTrackingId != null)
            {
                hash &= externalTrackingId.GetHashCode();
            }

            return hash & callId.GetHashCode() & addTime.GetHashCode() & removeTime.GetHashCode() & isBounced.GetHashCode() & dnisName.GetHashCode() & dnisNumber.GetHashCode() & isOutgoing.GetHashCode() & outgoingAnswerTime.GetHashCode();
        }
    }

    /// <summary>
    /// Identifies a play-and-collect operation by its ID and type.
    /// </summary>
    public class PlayCollectInfo
    {
        public string PlayCollectId { get; set; }
        public PlayCollectTypes PlayCollectType { get; set; }

        /// <summary>
        /// Starts with a null ID and an Unknown type.
        /// </summary>
        public PlayCollectInfo() : this(null, PlayCollectTypes.Unknown) { }

        public PlayCollectInfo(string playCollectId, PlayCollectTypes playCollectType)
        {
            PlayCollectId = playCollectId;
            PlayCollectType = playCollectType;
        }

        /// <summary>
        /// Exact, case-sensitive mapping of a wire string to PlayCollectTypes. "silence" is
        /// accepted with or without one trailing space. Any other value, including null, gives
        /// Unknown.
        /// </summary>
        public static PlayCollectTypes GetPlayCollectType(string playCollectType)
        {
            if (playCollectType == null)
            {
                return PlayCollectTypes.Unknown;
            }
            switch (playCollectType)
            {
                case "treatment":
                    return PlayCollectTypes.Treatment;
                case "moh":
                    return PlayCollectTypes.MOH;
                case "ringback":
                    return PlayCollectTypes.Ringback;
                case "busy":
                    return PlayCollectTypes.Busy;
                case "silence ":
                    return PlayCollectTypes.Silence;
                case "silence":
                    return PlayCollectTypes.Silence;
                default:
                    return PlayCollectTypes.Unknown;
            }
        }

        /// <summary>
        /// Equal when the other object is a PlayCollectInfo with the same ID under ordinal string
        /// comparison and the same type.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is PlayCollectInfo) ||
                !PlayCollectId.Equals((obj as PlayCollectInfo).PlayCollectId) ||
                !PlayCollectType.Equals((obj as PlayCollectInfo).PlayCollectType))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return PlayCollectId.GetHashCode() & PlayCollectType.GetHashCode();
        }
    }

    /// <summary>
    /// The outcome of a play-and-collect operation: completion reason, ID, digits collected and an
    /// error reason.
    /// </summary>
    public class PlayCollectResultData
    {
        public PlayCompletionReasonTypes PlayCompletionReason { get; set; }
        public string PlayCollectId { get; set; }
        public string DigitsCollected { get; set; }
        public string ErrorReason { get; set; }

        /// <summary>
        /// Equal only when all four members match, with each string compared ordinally through this
        /// instance's value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is PlayCollectResultData) ||
                !PlayCollectId.Equals((obj as PlayCollectResultData).PlayCollectId) ||
                !PlayCompletionReason.Equals((obj as PlayCollectResultData).PlayCompletionReason) ||
                !DigitsCollected.Equals((obj as PlayCollectResultData).DigitsCollected) ||
                !ErrorReason.Equals((obj as PlayCollectResultData).ErrorReason))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            int hash = 0;
            if (DigitsCollected != null) {
                hash &= DigitsCollected.GetHashCode();
            }

            if (ErrorReason != null)
            {
                hash &= ErrorReason.GetHashCode();
            }

            if (PlayCollectId != null) {
                hash &= PlayCollectId.GetHashCode();
            }

            return hash & PlayCompletionReason.GetHashCode();
        }
    }

    /// <summary>
    /// Holds the busy and no-answer forwarding settings side by side. Both are null until assigned.
    /// </summary>
    [Serializable]
    public class ConditionalCallForwarding
    {
        public ConditionalCallForwarding() { }

        private CallForwardingBusy callForwardingBusy;
        public CallForwardingBusy CallForwardingBusy
        {
            get { return callForwardingBusy; }
            set { callForwardingBusy = value; }
        }

        private CallForwardingNoAnswer callForwardingNoAnswer;
        public CallForwardingNoAnswer CallForwardingNoAnswer
        {
            get { return callForwardingNoAnswer; }
            set { callForwardingNoAnswer = value; }
        }
    }

    /// <summary>
    /// Forwarding settings for the busy case: an on/off flag and a forward number.
    /// </summary>
    [Serializable]
    public class CallForwardingBusy
    {
        private bool active;
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        /// <summary>
        /// Starts as "" so a default-built instance has a non-null number for Equals and
        /// GetHashCode. The two-argument constructor replaces it with whatever value is passed.
        /// </summary>
        private string forwardNumber = "";
        public string ForwardNumber
        {
            get { return forwardNumber; }
            set { forwardNumber = value; }
        }

        public CallForwardingBusy(bool active, string forwardNumber)
        {
            this.forwardNumber = forwardNumber;
            this.active = active;
        }

        public CallForwardingBusy() { }

        /// <summary>
        /// Equal when the other object is the same type with the same flag and the same number,
        /// compared ordinally.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is CallForwardingBusy && active.Equals((obj as CallForwardingBusy).active) && forwardNumber.Equals((obj as CallForwardingBusy).forwardNumber);
        }

        public override int GetHashCode()
        {
            return active.GetHashCode() & forwardNumber.GetHashCode();
        }
    }

    /// <summary>
    /// Has the same shape as CallForwardingBusy, plus a ring count.
    /// </summary>
    [Serializable]
    public class CallForwardingNoAnswer
    {
        private bool active;
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        /// <summary>
        /// Starts as "" for the same reason as in CallForwardingBusy.
        /// </summary>
        private string forwardNumber = "";
        public string ForwardNumber
        {
            get { return forwardNumber; }
            set { forwardNumber = value; }
        }
        private int numberOfRings;
        public int NumberOfRings
        {
            get { return numberOfRings; }
            set { numberOfRings = value; }
        }

        public CallForwardingNoAnswer(bool active, string forwardNumber, int numberOfRings)
        {
            this.forwardNumber = forwardNumber;
            this.active = active;
            this.numberOfRings = numberOfRings;
        }

        public CallForwardingNoAnswer() { }

        /// <summary>
        /// Adds the ring count to the flag and number check.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is CallForwardingNoAnswer && active.Equals((obj as CallForwardingNoAnswer).active) && forwardNumber.Equals((obj as CallForwardingNoAnswer).forwardNumber) && numberOfRings.Equals((obj as CallForwardingNoAnswer).numberOfRings);
        }

        public override int GetHashCode()
        {
            return active.GetHashCode() & forwardNumber.GetHashCode() & numberOfRings.GetHashCode();
        }
    }

    /// <summary>
    /// Has the same flag-and-number shape and the same equality rules as CallForwardingBusy.
    /// </summary>
    [Serializable]
    public class CallForwardingNotReachable
    {
        private bool active;
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        private string forwardNumber = "";
        public string ForwardNumber
        {
            get { return forwardNumber; }
            set { forwardNumber = value; }
        }

        public CallForwardingNotReachable(bool active, string forwardNumber)
        {
            this.forwardNumber = forwardNumber;
            this.active = active;
        }

        public CallForwardingNotReachable() { }

        public override bool Equals(object obj)
        {
            return obj is CallForwardingNotReachable && active.Equals((obj as CallForwardingNotReachable).active) && forwardNumber.Equals((obj as CallForwardingNotReachable).forwardNumber);
        }

        public override int GetHashCode()
        {
            return active.GetHashCode() & forwardNumber.GetHashCode();
        }
    }

    /// <summary>
    /// Groups the service settings of one user. Each member is null until assigned, so readers
    /// check before use.
    /// </summary>
    [Serializable]
    public class CallServices
    {
        private RemoteOffice remoteOffice;
        private VoiceMailMessages voiceMailMessages;
        private SimultaneousRinging simultaneousRinging;
        private HotelingGuest hotelingGuest;
        private VoiceMessaging voiceMessaging;

        public VoiceMessaging VoiceMessaging
        {
            get { return voiceMessaging; }
            set { voiceMessaging = value; }
        }

        public HotelingGuest HotelingGuest
        {
            get { return hotelingGuest; }
            set { hotelingGuest = value; }
        }

        public RemoteOffice RemoteOffice
        {
            get { return remoteOffice; }
            set { remoteOffice = value; }
        }

        public VoiceMailMessages VoiceMailMessages
        {
            get { return voiceMailMessages; }
            set { voiceMailMessages = value; }
        }

        public SimultaneousRinging SimultaneousRinging
        {
            get { return simultaneousRinging; }
            set { simultaneousRinging = value; }
        }
    }

    /// <summary>
    /// Remote office settings: an on/off flag and a number.
    /// </summary>
    [Serializable]
    public class RemoteOffice
    {
        private bool active;
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        /// <summary>
        /// Starts as "", like the forwarding numbers, so a default instance compares and hashes
        /// without a null member.
        /// </summary>
        private string remoteOfficeNumber = "";
        public string RemoteOfficeNumber
        {
            get { return remoteOfficeNumber; }
            set { remoteOfficeNumber = value; }
        }

        public RemoteOffice(bool active, string remoteOfficeNumber)
        {
            this.remoteOfficeNumber = remoteOfficeNumber;
            this.active = active;
        }

        public RemoteOffice() { }

        public override bool Equals(object obj)
        {
            return obj is RemoteOffice && active.Equals((obj as RemoteOffice).active) && remoteOfficeNumber.Equals((obj as RemoteOffice).remoteOfficeNumber);
        }

        public override int GetHashCode()
        {
            return active.GetHashCode() & remoteOfficeNumber.GetHashCode();
        }
}

    /// <summary>
    /// Hoteling host settings. Two of the values are optional and are left out of serialized output
    /// when they are null.
    /// </summary>
    [Serializable]
    public class HotelingHost
    {
        /// <summary>
        /// Defaults to "". The one-argument and seven-argument constructors store whatever the
        /// caller passes, which may be null.
        /// </summary>
        private string hostId = "";
        private bool active;
        private bool hostAssociationLimitEnabled;
        /// <summary>
        /// Null means no hour limit is set. ShouldSerializeHostAssociationHourLimit checks this.
        /// </summary>
        private int? hostAssociationHourLimit;
        private HotelingHostAccessLevel hotelingHostAccessLevel;
        private DateTime? guestAssociationTime;
        private string guestPhoneNumber;

        public string HostId
        {
            get { return hostId; }
            set { hostId = value; }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public bool HostAssociationLimitEnabled
        {
            get { return hostAssociationLimitEnabled; }
            set { hostAssociationLimitEnabled = value; }
        }


        /// <summary>
        /// Follows the ShouldSerialize{Property} pattern that XmlSerializer recognizes, so
        /// HostAssociationHourLimit is written only when it has a value.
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
        
        public HotelingHostAccessLevel HotelingHostAccessLevel
        {
            get { return hotelingHostAccessLevel; }
            set { hotelingHostAccessLevel = value; }
        }

        /// <summary>
        /// Uses the same pattern, so GuestAssociationTime is written only when it has a value.
        /// </summary>
        public bool ShouldSerializeGuestAssociationTime()
        {
            return GuestAssociationTime.HasValue;
        }

        public DateTime? GuestAssociationTime
        {
            get { return guestAssociationTime; }
            set { guestAssociationTime = value; }
        }

        public string GuestPhoneNumber
        {
            get { return guestPhoneNumber; }
            set { guestPhoneNumber = value; }
        }

        public HotelingHost(string hostId, bool active, bool hostAssociationLimitEnabled,
            int? hostAssociationHourLimit, HotelingHostAccessLevel hotelingHostAccessLevel,
            DateTime? guestAssociationTime, string guestPhoneNumber)
        {
            this.hostId = hostId;
            this.hostAssociationLimitEnabled = hostAssociationLimitEnabled;
            this.active = active;
            this.hostAssociationHourLimit = hostAssociationHourLimit;
            this.hotelingHostAccessLevel = hotelingHostAccessLevel;
            this.guestAssociationTime = guestAssociationTime;
            this.guestPhoneNumber = guestPhoneNumber;
        }

        /// <summary>
        /// Sets only the ID. The flags stay false, the optional values stay null, and the access
        /// level keeps the enum's default value.
        /// </summary>
        public HotelingHost(string hostId)
        {
            this.hostId = hostId;
        }

        public HotelingHost() { }

        /// <summary>
        /// Equal when both flags, the ID, the access level and the guest phone number match, and
        /// both nullable values match. The == operator on strings compares values and treats two
        /// nulls as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is HotelingHost))
            {
                return false;
            }
            var hostObj = obj as HotelingHost;

            if (active != hostObj.active || hostId != hostObj.hostId || 
                hostAssociationLimitEnabled != hostObj.hostAssociationLimitEnabled || 
                hotelingHostAccessLevel != hostObj.hotelingHostAccessLevel || 
                guestPhoneNumber != hostObj.guestPhoneNumber)
            {
                return false;
            }
            // Nullable Equals gives true for two nulls and false for null against a value, which
            // is the same rule these HasValue tests spell out.
            if ((hostAssociationHourLimit.HasValue && !hostObj.hostAssociationHourLimit.HasValue) || 
                (!hostAssociationHourLimit.HasValue && hostObj.hostAssociationHourLimit.HasValue) || 
                !(hostAssociationHourLimit.Equals(hostObj.hostAssociationHourLimit)))
            {
                return false;
            }
            if ((guestAssociationTime.HasValue && !hostObj.guestAssociationTime.HasValue) || (!guestAssociationTime.HasValue && hostObj.guestAssociationTime.HasValue) || !guestAssociationTime.Equals(hostObj.guestAssociationTime))
            {
                return false;
            } else {
                return true;
            }
        }

        public override int GetHashCode()
        {
            int hash = 0;
            if (hostAssociationHourLimit.HasValue && hostAssociationHourLimit.HasValue) {
                hash &= hostAssociationHourLimit.GetHashCode();
            }

            if (guestAssociationTime.HasValue && guestAssociationTime.HasValue) {
                hash &= guestAssociationTime.GetHashCode();
            }

            if (guestPhoneNumber != null) {
                hash &= guestPhoneNumber.GetHashCode();
            }

            return hash & active.GetHashCode() & hostId.GetHashCode() & hostAssociationLimitEnabled.GetHashCode() & hotelingHostAccessLevel.GetHashCode();
        }

        /// <summary>
        /// Case-sensitive mapping of a level string: "always" gives Group and "Enterprise" gives
        /// Enterprise. Everything else, including "enterprise" or null, gives Unknown.
        /// </summary>
        public static HotelingHostAccessLevel GetHotelingAccessLevel(string level)
        {
            if (level == null)
            {
                return HotelingHostAccessLevel.Unknown;
            }
            switch (level)
            {
                case "always":
                    return HotelingHostAccessLevel.Group;
                case "Enterprise":
                    return HotelingHostAccessLevel.Enterprise;
                default:
                    return HotelingHostAccessLevel.Unknown;
            }
        }
    }
}

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence
{
    /// <summary>
    /// The state of one BroadWorks user as the presence feed sends it: calls, forwarding,
    /// do-not-disturb, call-centre agent and services. Any part may be missing.
    /// </summary>
    [Serializable]
    public class BroadWorksPresenceData
    {
        /// <summary>
        /// The forward levels of the proxy requests, and the upper-case ones the presence feed
        /// reports.
        /// </summary>
        public enum ForwardingLevel
        {
            None,
            Normal,
            Calendar,
            Permanent,
            Unknown,
            external,
            UNKNOWN,
            NORMAL,
            CALENDAR,
            PERMANENT
        }

        public string BroadWorksUserID { get; set; }
        public CallData Calls { get; set; }
        public CallForwardingAlways CallForwardingAlways { get; set; }
        public DoNotDisturb DoNotDisturb { get; set; }
        public CallCenterAgent CallCenterAgent { get; set; }
        public CallServices CallServices { get; set; }

        /// <summary>
        /// Returns null for a null or empty body (the last state of a user who went offline) and
        /// for a body that does not parse.
        /// </summary>
        public static BroadWorksPresenceData FromBody(string body)
        {
            if (string.IsNullOrEmpty(body))
            {
                return null;
            }

            // Any exception from deserialization or the cast is caught, so a malformed body ends
            // the same way as an empty one.
            try
            {
                return (BroadWorksPresenceData) SerializeManager.DeserializeObject(body,
                    typeof(BroadWorksPresenceData), Encoding.UTF8, null);
            }
            catch
            {
                return null;
            }
        }
    }
}
