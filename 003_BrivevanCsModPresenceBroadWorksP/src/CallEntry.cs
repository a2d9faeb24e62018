/*
 * Holds the state of one call as a serializable record: its ids, direction, state, release cause,
 * remote party, redirect data, two flags, a recall type and four timestamps, each behind a plain
 * get/set property. The static Get* methods turn text into the enums stored here, accepting spaced
 * and unspaced spellings and falling back to Unknown for null or unmatched text. The constructors
 * chain from fewest to most arguments, so every path ends in the 17-argument constructor, the only
 * constructor that assigns fields. Equals compares field by field and treats the redirection array
 * as unordered, pairing entries by their Counter.
 */
using System;
using Brivevan.Cs.Lib.Xml;

namespace Brivevan.Cs.Mod.Presence.BroadWorksPresence  {
    [Serializable]
    public class CallEntry {
        private string callId;
        private Personality personality;
        private CallState callState;
        private ReleaseCause releaseCause;
        /// <summary>
        /// May be null; Equals treats a null remote party as equal only to another null one,
        /// otherwise PartyInformationData.Equals decides.
        /// </summary>
        private PartyInformationData remoteParty;
        /// <summary>
        /// May be null; when both sides are set, Equals needs equal lengths and pairs entries by
        /// Counter rather than by index.
        /// </summary>
        private RedirectionData[] redirections;
        /// <summary>
        /// May be null; like remoteParty, null equals only null, otherwise the object's own Equals
        /// decides.
        /// </summary>
        private RedirectData redirect;
        private bool allowAnswer;
        private bool diversionInhibited;
        private RecallType recallType;
        /// <summary>
        /// The four times are plain longs with no conversion here; the shorter constructors set all
        /// of them to 0.
        /// </summary>
        private long startTime;
        private long answerTime;
        private long releaseTime;
        private long detachedTime;
        private RecordingStates recordingState;

        /// <summary>
        /// Backed by a field that starts as ""; the 16-argument constructor turns a null argument
        /// into "" before storing it.
        /// </summary>
        public string NetworkCallId {
            get {
                return networkCallId;
            }
            set {
                networkCallId = value;
            }
        }

        /// <summary>
        /// A null value passed to the 16-argument constructor is stored as "", so that path never
        /// leaves this null.
        /// </summary>
        public string ExternalTrackingID {
            get {
                return externalTrackingID;
            }

            set {
                externalTrackingID = value;
            }
        }

        public string CallId {
            get {
                return callId;
            }
            set {
                callId = value;
            }
        }

        public Personality Personality {
            get {
                return personality;
            }
            set {
                personality = value;
            }
        }

        public CallState CallState {
            get {
                return callState;
            }
            set {
                callState = value;
            }
        }

        public ReleaseCause ReleaseCause {
            get {
                return releaseCause;
            }
            set {
                releaseCause = value;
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

        public RedirectionData[] Redirections {
            get {
                return redirections;
            }
            set {
                redirections = value;
            }
        }

        public RedirectData Redirect  {
            get {
                return redirect;
            }
            set {
                redirect = value;
            }
        }

        public bool AllowAnswer {
            get {
                return allowAnswer;
            }
            set {
                allowAnswer = value;
            }
        }

        public bool DiversionInhibited {
            get {
                return diversionInhibited;
            }
            set {
                diversionInhibited = value;
            }
        }

        public RecallType RecallType {
            get {
                return recallType;
            }
            set {
                recallType = value;
            }
        }

        public long StartTime {
            get {
                return startTime;
            }
            set {
                startTime = value;
            }
        }

        public long AnswerTime {
            get {
                return answerTime;
            }
            set {
                answerTime = value;
            }
        }

        public long ReleaseTime {
            get {
                return releaseTime;
            }
            set {
                releaseTime= value;
            }
        }

        public long DetachedTime {
            get {
                return detachedTime;
            }
            set {
                detachedTime = value;
            }
        }

        /// <summary>
        /// The shorter constructors pass "" here; only the 17-argument constructor or this setter
        /// can store null, and Equals dereferences this field, so it must be non-null when Equals
        /// runs.
        /// </summary>
        public string ClientSessionInfo {
            get {
                return clientSessionInfo;
            }
            set {
                clientSessionInfo = value;
            }
        }

        public RecordingStates RecordingState {
            get {
                return recordingState;
            }
            set {
                recordingState = value;
            }
        }

        /// <summary>
        /// Starts from an empty call id, Unknown enums, null party and redirect data, false flags
        /// and zero times, and through the chain also ends with "" for the three trailing strings.
        /// </summary>
        public CallEntry()
            : this ("", Personality.Unknown, CallState.Unknown, ReleaseCause.Unknown, null, null, null, false, false, RecallType.Unknown, 0, 0, 0, 0) { }

        /// <summary>
        /// Supplies "" for the tracking and network ids, so callers that lack them still get
        /// non-null strings.
        /// </summary>
        public CallEntry(string callId, Personality personality, CallState callState, ReleaseCause releaseCause, PartyInformationData remoteParty, RedirectionData[] redirections, RedirectData redirect, bool allowAnswer, bool diversionInhibited, RecallType recallType,
                         long startTime, long answerTime, long releaseTime, long detachedTime)
            : this(callId, personality, callState, releaseCause, remoteParty, redirections, redirect, allowAnswer, diversionInhibited, recallType,
                    startTime, answerTime, releaseTime, detachedTime, "","") { }

        /// <summary>
        /// Replaces a null extTrackingId or networkCallId with "" and always passes "" as
        /// clientSessionInfo, keeping the strings Equals dereferences non-null on this path.
        /// </summary>
        public CallEntry (string callId, Personality personality, CallState callState, ReleaseCause releaseCause, PartyInformationData remoteParty, RedirectionData[] redirections, RedirectData redirect, bool allowAnswer, bool diversionInhibited, RecallType recallType, 
                            long startTime, long answerTime, long releaseTime, long detachedTime, string extTrackingId, string networkCallId)
            : this(callId, personality, callState, releaseCause, remoteParty, redirections, redirect, allowAnswer, diversionInhibited, recallType,
            startTime, answerTime, releaseTime, detachedTime, extTrackingId ?? "", networkCallId ?? "", "")
        { }

        /// <summary>
        /// Every constructor path reaches the 17-argument constructor, which overwrites these
        /// three, so this "" only lasts until that body runs.
        /// </summary>
        private string externalTrackingID = "";
        private string networkCallId = "";
        private string clientSessionInfo = "";

        /// <summary>
        /// Stores each argument as given, with no null checks; the redirections array is kept by
        /// reference, so later changes to the caller's array show through here.
        /// </summary>
        public CallEntry (string callId, Personality personality, CallState callState, ReleaseCause releaseCause, PartyInformationData remoteParty, RedirectionData[] redirections, RedirectData redirect, bool allowAnswer, bool diversionInhibited, RecallType recallType, 
                            long startTime, long answerTime, long releaseTime, long detachedTime, string extTrackingId, string networkCallId, string clientSessionInfo) 
        {
            this.callId = callId;
            this.personality = personality;
            this.callState = callState;
            this.releaseCause = releaseCause;
            this.redirections = redirections;
            this.remoteParty = remoteParty;
            this.redirect = redirect;
            this.allowAnswer = allowAnswer;
            this.diversionInhibited = diversionInhibited;
            this.recallType = recallType;
            this.startTime = startTime;
            this.answerTime = answerTime;
            this.releaseTime = releaseTime;
            this.detachedTime = detachedTime;
            this.externalTrackingID = extTrackingId;
            this.networkCallId = networkCallId;
            this.clientSessionInfo = clientSessionInfo;
        }

        /// <summary>
        /// Exact, case-sensitive match: "Click-to-Dial" and "ClicktoDial" both give ClickToDial,
        /// and null or any other text, such as "originator", gives Unknown.
        /// </summary>
        public static Personality GetPersonality(string personality) {
            if (personality == null) { return Personality.Unknown; }
            switch (personality) {
                case "Originator":
                    return Personality.Originator;

                case "Terminator":
                    return Personality.Terminator;

                case "Click-to-Dial":
                    return Personality.ClickToDial;

                case "ClicktoDial":
                    return Personality.ClickToDial;
            }
            return Personality.Unknown;
        }

        /// <summary>
        /// Renames as it maps: "Alerting" becomes Ringing, "Active" Talking, "Held" OnHold and
        /// "Released" Ended, while "Remote Held" and "RemoteHeld" both give RemoteOnHold; null or
        /// unmatched text gives Unknown.
        /// </summary>
        public static CallState GetCallState(string callState) {
            if (callState == null) { return CallState.Unknown; }
            switch (callState) {
                case "Alerting":
                    return CallState.Ringing;

                case "Active":
                    return CallState.Talking;

                case "Held":
                    return CallState.OnHold;

                case "Remote Held":
                    return CallState.RemoteOnHold;

                case "RemoteHeld":
                    return CallState.RemoteOnHold;

                case "Detached":
                    return CallState.Detached;

                case "Released":
                    return CallState.Ended;
            }
            return CallState.Unknown;
        }

        /// <summary>
        /// Most causes are accepted both with and without spaces, e.g. "Routing Failure" and
        /// "RoutingFailure" both yield RoutingFailure; null or unmatched text yields Unknown.
        /// </summary>
        public static ReleaseCause GetReleaseCause(string releaseCause) {
            if (releaseCause == null) { return ReleaseCause.Unknown; }
            switch (releaseCause) {
                case "Busy":
                    return ReleaseCause.Busy;

                case "Forbidden":
                    return ReleaseCause.Forbidden;

                case "RoutingFailure":
                    return ReleaseCause.RoutingFailure;

                case "Routing Failure":
                    return ReleaseCause.RoutingFailure;

                case "GlobalFailure":
                    return ReleaseCause.GlobalFailure;

                case "Global Failure":
                    return ReleaseCause.GlobalFailure;

                case "Request Failure":
                    return ReleaseCause.RequestFailure;

                case "RequestFailure":
                    return ReleaseCause.RequestFailure;

                case "Server Failure":
                    return ReleaseCause.ServerFailure;

                case "ServerFailure":
                    return ReleaseCause.ServerFailure;

                case "Translation Failure":
                    return ReleaseCause.TranslationFailure;

                case "TemporarilyUnavailable":
                    return ReleaseCause.TemporarilyUnavailable;

                case "Temporarily Unavailable":
                    return ReleaseCause.TemporarilyUnavailable;

                case "User Not Found":
                    return ReleaseCause.UserNotFound;

                case "UserNotFound":
                    return ReleaseCause.UserNotFound;

                case "Request Timeout":
                    return ReleaseCause.RequestTimeout;

                case "RequestTimeout":
                    return ReleaseCause.RequestTimeout;

                case "Dial Tone Timeout":
                    return ReleaseCause.DialToneTimeout;

                case "DialToneTimeout":
                    return ReleaseCause.DialToneTimeout;

                case "Insufficient Credits":
                    return ReleaseCause.InsufficientCredits;

                case "InsufficientCredits":
                    return ReleaseCause.InsufficientCredits;
            }
            return ReleaseCause.Unknown;
        }

        /// <summary>
        /// Each recall type is accepted in its spaced form and in a compact form with spaces and
        /// the slash removed, so "Automatic Hold/Retrieve Recall" and "AutomaticHoldRetrieveRecall"
        /// give the same value.
        /// </summary>
        public static RecallType GetRecallType(string recallType) {
            if (recallType == null) { return RecallType.Unknown;}
            switch (recallType) {
                case "Busy Camp On Callback":
                    return RecallType.BusyCampOnCallback;

                case "Call Transfer Recall":
                    return RecallType.CallTransferRecall;

                case "Call Park Recall":
                    return RecallType.CallParkRecall;

                case "Automatic Hold/Retrieve Recall":
                    return RecallType.AutomaticHoldRetrieveRecall;

                case "BusyCampOnCallback":
                    return RecallType.BusyCampOnCallback;

                case "CallTransferRecall":
                    return RecallType.CallTransferRecall;

                case "CallParkRecall":
                    return RecallType.CallParkRecall;

                case "AutomaticHoldRetrieveRecall":
                    return RecallType.AutomaticHoldRetrieveRecall;
            }
            return RecallType.Unknown;
        }

        /// <summary>
        /// Checks the nullable references first, then the scalar and string fields, then the
        /// redirection arrays; the first mismatch returns false.
        /// </summary>
        public override bool Equals (object obj) {
            if (obj == null || !(obj is CallEntry)) { return false; }
            CallEntry other = obj as CallEntry;

            // The first line of each pair handles a non-null value here; the second catches null
            // here against non-null there, so null equals only null.
            if (remoteParty != null && !remoteParty.Equals(other.remoteParty)) { return false; }
            if (remoteParty == null && other.remoteParty != null) { return false; }

            if (redirect != null && !redirect.Equals(other.redirect)) { return false; }
            if (redirect == null && other.redirect != null) { return false; }

            // callId, externalTrackingID and clientSessionInfo are called on directly, so they
            // must be non-null on this instance; the enums, flags and times compare by value.
            if (!callId.Equals(other.callId) || !personality.Equals(other.personality) || !callState.Equals(other.callState) || !releaseCause.Equals(other.releaseCause) ||
                !allowAnswer.Equals(other.allowAnswer) || !diversionInhibited.Equals(other.diversionInhibited) || !recallType.Equals(other.recallType) ||
                !startTime.Equals(other.startTime) || !answerTime.Equals(other.answerTime) || !releaseTime.Equals(other.releaseTime) || !detachedTime.Equals(other.detachedTime)
                || !externalTrackingID.Equals(other.externalTrackingID) || !clientSessionInfo.Equals(other.clientSessionInfo)) { return false; }

            // Both null is equal; null on one side only is unequal; otherwise lengths must match
            // and each entry here must find an entry in other with the same Counter, so [Counter
            // 1, Counter 2] equals [Counter 2, Counter 1] when the paired entries agree.
            if (redirections != null) {
                if (other.redirections != null && redirections.Length == other.redirections.Length) {
                    for (int i = 0 ; i < redirections.Length ; i++) {
                        // Check with counter because it gets updated during redirections
                        Boolean found = false;
                        for (int j = 0 ; j < other.redirections.Length; j++) {
                            // Every entry in other carrying this Counter is compared, so if other
                            // holds two with the same Counter, both must equal the entry here.
                            if (other.redirections[j].Counter.Equals(redirections[i].Counter)) {
                                found = true;
                                if (!redirections[i].Equals(other.redirections[j])) { return false; }
                            }
                        }
                        // An entry whose Counter appears nowhere in other makes the arrays unequal
                        // even when the lengths match.
                        if (!found) { return false; }
                    }
                } else { return false; }
            } else if (redirections == null && other.redirections != null) { return false; }

            return true;
        }

        public override int GetHashCode () {
            int hashCode = 0;

            if (remoteParty != null) { hashCode = hashCode & remoteParty.GetHashCode(); }
            if (redirect != null) { hashCode = hashCode & redirect.GetHashCode(); }
            if (redirections != null) { hashCode = hashCode & redirections.GetHashCode(); }

            hashCode = hashCode & callId.GetHashCode() & personality.GetHashCode() & callState.GetHashCode() & releaseCause.GetHashCode() &
                        allowAnswer.GetHashCode() & diversionInhibited.GetHashCode() & recallType.GetHashCode() & startTime.GetHashCode() & answerTime.GetHashCode() &
                        releaseTime.GetHashCode() & detachedTime.GetHashCode() & externalTrackingID.GetHashCode() & clientSessionInfo.GetHashCode();

            return hashCode;
        }
    }
}
