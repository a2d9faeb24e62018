/*
 * Models one contact's presence as an object tree that the XML serializer turns into a message
 * body and back. RenlaRaData holds the contact, provider and type, lists of per-source presences
 * and calls, and optional absence, call-forwarding and location parts. AsBody stamps the current
 * UTC time and serializes through SerializeManager using UTF-8 without a byte order mark; FromBody
 * reverses that and yields null on empty or unreadable input. AddPresence and AddCallData merge
 * updates keyed by presence type and call ID and report whether anything differed. AddPresence
 * also rebuilds the aggregate state from ranked presences, while the Privatize and ResetToDefault
 * members blank parts of the data in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Brivevan.Cs.Lib.Xml;
using System.Xml.Serialization;
using System.Globalization;

namespace Brivevan.Cs.Mod.Presence.RenlaRa
{
    /// <summary>
    /// Root of a presence body. The XML serializer writes its public read/write properties and
    /// builds it through the parameterless constructor before filling in the elements it finds, so
    /// absent elements keep the defaults that constructor sets.
    /// </summary>
    [Serializable]
    public class RenlaRaData
    {

        public const string mobilepresenceV2uri = "mobile.presencev2";
        public const string sippresenceuri = "office.presence";
        private const string version = "1.0";

        private string contactID = null;
        private PresenceProvider presenceProvider = Brivevan.Cs.Mod.Presence.RenlaRa.PresenceProvider.UNKNOWN;
        private PresenceType presenceType = PresenceType.OTHER;
        private DateTime timestamp;
        /// <summary>
        /// AddPresence replaces this object rather than editing it, so a caller holding the old
        /// AggregateStateData does not see later states.
        /// </summary>
        private AggregateStateData aggregateStateData = null;
        /// <summary>
        /// Null until AddPresence or deserialization supplies items, and ResetToDefault sets it
        /// back to null, so readers must handle null as well as an empty list.
        /// </summary>
        private List<Presence> presences = null;
        private List<CallData> callData = null;
        private AbsenceStateData absenceStateData = null;
        private ForwardStateData forwardStateData = null;
        private LocationData locationData = null;

        /// <summary>
        /// Stamps the body and its aggregate with the current UTC time. The aggregate is given
        /// directly rather than derived from presences, so it can disagree with them until
        /// AddPresence runs.
        /// </summary>
        public RenlaRaData(string contactID, PresenceProvider presenceProvider, PresenceType presenceType, AggregateState aggregateState)
        {
            this.contactID = contactID;
            this.presenceProvider = presenceProvider;
            this.PresenceType = presenceType;
            aggregateStateData = new AggregateStateData(aggregateState);
            timestamp = DateTime.UtcNow;
        }
        /// <summary>
        /// Defaults are provider UNKNOWN, type OTHER and aggregate Idle.
        /// </summary>
        public RenlaRaData(string contactID):this(contactID,Brivevan.Cs.Mod.Presence.RenlaRa.PresenceProvider.UNKNOWN,Brivevan.Cs.Mod.Presence.RenlaRa.PresenceType.OTHER,AggregateState.Idle)
        {
        }
        /// <summary>
        /// Needed by the XML serializer; it gives an empty contact ID rather than null.
        /// </summary>
        public RenlaRaData():this("")
        {
        }

        /// <summary>
        /// The setter discards input, so the attribute is still written (the serializer only
        /// handles read/write properties) but reading a body never changes it; every body carries
        /// 1.0.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Version { get { return version; } set {/* Non-xml-settable */ } }
        public string ContactID { get { return contactID; } set { contactID = value; } }
        /// <summary>
        /// Exposed as text so the XML carries the member name. Parsing ignores case and falls back
        /// to UNKNOWN because TryParse writes the default value, UNKNOWN (0), into result on
        /// failure: "telia_mobile_presence" gives TELIA_MOBILE_PRESENCE, while "foo" or null gives
        /// UNKNOWN. A numeric string such as "3" is accepted as that value.
        /// </summary>
        public string PresenceProvider { get { return presenceProvider.ToString(); } set { var result = Brivevan.Cs.Mod.Presence.RenlaRa.PresenceProvider.UNKNOWN; Enum.TryParse(value, true, out result); presenceProvider = result; } }
        
        public PresenceType PresenceType { get { return presenceType; } set { presenceType = value; } }
        
        /// <summary>
        /// AsBody overwrites this with the send time, so a value set here only lasts until the next
        /// serialization.
        /// </summary>
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }
        
        public AggregateStateData AggregatePresence { get { return aggregateStateData; } set { aggregateStateData = value; } }
        
        /// <summary>
        /// XmlElement on a list writes each item as its own repeated Presence element directly
        /// under the root instead of inside a wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public List<Presence> Presence { get { return presences; } set { presences = value; } }
        
        /// <summary>
        /// Flattened the same way as Presence, with one CallData element per call.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public List<CallData> CallData { get { return callData; } set { callData = value; } }
        
        public AbsenceStateData AbsenceStateData { get { return absenceStateData; } set { absenceStateData = value; } }
        public ForwardStateData ForwardStateData { get { return forwardStateData; } set { forwardStateData = value; } }
        public LocationData LocationData { get { return locationData; } set { locationData = value; } }

        /// <summary>
        /// Mutates this object: the timestamp is refreshed before serializing, so the body records
        /// when it was produced rather than when the data last changed.
        /// </summary>
        public string AsBody()
        {
            timestamp = DateTime.UtcNow;
            return SerializeManager.SerializeObject(this, GetType(), new UTF8Encoding(false));
        }

        public static RenlaRaData FromBody(string body)
        {
            // Null or empty input returns null without calling the serializer.
            if (string.IsNullOrEmpty(body))
            { return null; }
            // Any failure, such as malformed XML or an unexpected root, is swallowed and also
            // gives null, so callers cannot tell an empty body from a broken one.
            try
            {
                return (RenlaRaData)SerializeManager.DeserializeObject(body, typeof(RenlaRaData), new UTF8Encoding(false));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Adds a new (or updates the existing) presence object, and updates the aggregate presence.
        /// Responds whether there is a change in the presence after the update or not. 
        /// </summary>
        /// <param name="presence"></param>
        /// <returns>whether there is a change in the presence after the update or not</returns>
        public bool AddPresence(Presence presence)
        {
            // index ends at the position of the stored entry with the same Type. presentValue
            // holds the lowest (most important) rank seen, with -1 meaning none yet.
            int index = -1;
            int presentValue = -1;
            bool hasChanged = false;
            
            // Null input changes nothing and reports no change.
            if (presence == null)
            {
                return hasChanged;
            }

            if (presences == null)
            {
                presences = new List<Presence>();
            }

            // For the entry with the same Type the rank comes from the incoming presence, and for
            // other entries from the stored one, so the aggregate reflects the list as it will be
            // after replacement. If several entries share the Type, index keeps the last. Example:
            // stored PhoneState Busy and UserState Away, incoming UserState Online, gives ranks 0
            // then 3, so presentValue stays 0.
            bool presenceExists = false;
            foreach (Presence tempPresence in presences)
            {
                if (tempPresence.Type.Equals(presence.Type))
                {
                    index = presences.IndexOf(tempPresence);
                }

                // Presence.Equals compares State, Type and Timestamp but not Note. A note-only
                // update counts as no change, while the same state with a new timestamp counts as
                // a change.
                if (tempPresence.Type.Equals(presence.Type))
                {
                    int intValuePresenceToCompareWith = ConvertPresenceStateToAggregate(presence);
                    if ((presentValue == -1) || intValuePresenceToCompareWith < presentValue)
                    {
                        presentValue = intValuePresenceToCompareWith;
                    }
                    presenceExists = true;

                    hasChanged |= !tempPresence.Equals(presence);
                }
                else
                {
                    // An Unknown or unmapped state ranks -1, which is below every real rank, so it
                    // resets the running value to none yet and later entries start over. Example:
                    // Busy then Unknown leaves -1 and the aggregate untouched, while Unknown then
                    // Busy gives 0 and Busy.
                    int intValuePresenceToCompareWith = ConvertPresenceStateToAggregate(tempPresence);
                    if ((presentValue == -1) || intValuePresenceToCompareWith < presentValue)
                    {
                        presentValue = intValuePresenceToCompareWith;
                    }
                }

            }

            // A new Type always counts as a change, and its rank alone replaces the value computed
            // from the other entries. Example: stored PhoneState Busy plus incoming UserState Away
            // gives rank 2 and an Away aggregate.
            if (!presenceExists)
            {
                hasChanged = true;
                presentValue = ConvertPresenceStateToAggregate(presence);
            }

            // Ranks map to 0 Busy, 1 DND, 2 Away, 3 Idle and 4 Offline. A -1 result keeps the
            // previous aggregate object. A new AggregateStateData is built even when hasChanged is
            // false, so its timestamp moves to now.
            if (presentValue >= 0)
            {
                switch (presentValue)
                {
                    case 5:
                        aggregateStateData = new AggregateStateData(AggregateState.Ringing);
                        break;
                    case 0:
                        aggregateStateData = new AggregateStateData(AggregateState.Busy);
                        break;
                    case 1:
                        aggregateStateData = new AggregateStateData(AggregateState.DND);
                        break;
                    case 2:
                        aggregateStateData = new AggregateStateData(AggregateState.Away);
                        break;
                    case 3:
                        aggregateStateData = new AggregateStateData(AggregateState.Idle);
                        break;
                    case 4:
                        aggregateStateData = new AggregateStateData(AggregateState.Offline);
                        break;
                }
            }

            // Add if not already there
            if (index > -1)
            {
                // Replacement keeps the list position, while a new Type is appended at the end.
                presences[index] = presence;
            }
            else
            {
                presences.Add(presence);
            }

            return hasChanged;
        }

        /// <summary>
        /// A lower rank means more important. Call states (Busy, Ringing, BusyQueue, OnHold) rank
        /// 0, DoNotDisturb 1, Away and BeRightBack 2, Idle and Online 3, and Offline and Off 4.
        /// Unknown and any value outside the enum give -1.
        /// </summary>
        private int ConvertPresenceStateToAggregate(Presence presence)
        {
            switch (presence.State)
            {
                case PresenceState.Unknown: return -1;
                case PresenceState.Busy: return 0;
                case PresenceState.Ringing: return 0;
                case PresenceState.BusyQueue: return 0;
                case PresenceState.OnHold: return 0;
                case PresenceState.DoNotDisturb: return 1;
                case PresenceState.Away: return 2;
                case PresenceState.BeRightBack: return 2;
                case PresenceState.Idle: return 3;
                case PresenceState.Online: return 3;
                case PresenceState.Offline: return 4;
                case PresenceState.Off: return 4;
                default: return -1;
            }
        }

        /// <summary>
        /// Upserts a call keyed by CallID using case-sensitive string Equals. The parameter shadows
        /// the field, so the list is reached through this.
        /// </summary>
        public bool AddCallData(CallData callData)
        {
            int index = -1;
            bool hasChanged = false;

            if (callData == null)
            {
                return hasChanged;
            }
            if (this.callData == null)
            {
                this.callData = new List<CallData>();
            }

            // Stops at the first match, so with duplicate IDs only the earliest entry is updated.
            foreach (CallData tempCallData in this.callData)
            {
                if (tempCallData.CallID.Equals(callData.CallID))
                {
                    index = this.callData.IndexOf(tempCallData);
                    break;
                }
            }

            // Add or Update
            if (index > -1)
            {
                // CallData does not override Equals, so this compares references. A different
                // instance with identical fields reports a change, and passing the stored instance
                // back reports none.
                hasChanged = !this.callData[index].Equals(callData);
                this.callData[index] = callData;
            }
            else
            {
                hasChanged = true;
                this.callData.Add(callData);
            }

            return hasChanged;
        }

        /// <summary>
        /// Clears the optional parts but keeps the contact, provider, type, timestamp and
        /// aggregate. The aggregate is not recalculated, so it still reflects the removed
        /// presences.
        /// </summary>
        public void ResetToDefault()
        {
            presences = null;
            callData = null;
            absenceStateData = null;
            forwardStateData = null;
            locationData = null;
        }

    }

    /// <summary>
    /// One presence reading from one source, identified by PresentType; AddPresence replaces a
    /// stored entry with the same PresentType.
    /// </summary>
    [Serializable]
    public class Presence
    {
        public PresentType Type { get; set; }
        public PresenceState State { get; set; }
        public DateTime Timestamp { get; set; }
        public string Note { get; set; }

        public Presence(PresentType type, PresenceState state, DateTime timestamp)
        {
            Type = type;
            State = state;
            Timestamp = timestamp;
        }

        /// <summary>
        /// Chains through the two-argument constructor, so the timestamp is the current UTC time.
        /// </summary>
        public Presence(PresentType type, PresenceState state,string note) : this(type,state)
        {
            Note = note;
        }
        
        public Presence(PresentType type, PresenceState state) : this(type, state, DateTime.UtcNow)
        {
        }
        
        public Presence(PresenceState state,DateTime timestamp) : this(PresentType.Unknown,state,timestamp)
        {
        }
        public Presence(PresenceState state) : this(PresentType.Unknown, state)
        {
        }
        /// <summary>
        /// Used by the serializer: type and state start as Unknown with the current time, and
        /// deserialized values then overwrite them.
        /// </summary>
        public Presence() : this(PresentType.Unknown, PresenceState.Unknown)
        {
        }

        /// <summary>
        /// Timestamp is part of equality, so two readings of the same state at different times are
        /// unequal; Note is left out.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Presence otherObject = obj as Presence;
            if ((otherObject.State == State) && (otherObject.Timestamp == Timestamp) && (otherObject.Type == Type))
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }

    [Serializable]
    public class CallData
    {
        public string CallingContactID { get; set; }
        public string CalledContactID { get; set; }
        public string CallID { get; set; }
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// The caller comes first and the called party second, while the CallID is the last
        /// argument.
        /// </summary>
        public CallData(string callingID,string calledID,string callID)
        {
            CalledContactID = calledID;
            CallingContactID = callingID;
            CallID = callID;
            Timestamp = DateTime.UtcNow;
        }

        public CallData(string callingID) : this(callingID,"","")
        {
        }
        public CallData(): this("", "", "")
        {
        }

        /// <summary>
        /// Hides the other party from ownContactID's point of view. As caller, the called ID
        /// becomes "Private"; as the called party, the calling ID does; a contact that is neither
        /// leaves both unchanged. Example: own "A" on a call from A to B gives A to Private.
        /// </summary>
        public void Privatize(string ownContactID)
        {
            if (ownContactID == CallingContactID)
            {
                CalledContactID = "Private";
            }
            else if (ownContactID == CalledContactID)
            {
                CallingContactID = "Private";
            }
        }

        /// <summary>
        /// Replaces the caller with "Private" unless it is exactly the empty string, so a null
        /// caller is also replaced.
        /// </summary>
        public void Privatize()
        {
            if (CallingContactID != "")
            {
                CallingContactID = "Private";
            }
        }

        /// <summary>
        /// A single-line form of all four fields, separated by vertical bars.
        /// </summary>
        public override string ToString()
        {
            return string.Format("CallID={0} | CallingContactID={1} | CalledContactID={2} | Timestamp={3}",CallID,CallingContactID,CalledContactID,Timestamp);
        }

    }

    /// <summary>
    /// Four call-forwarding rules: unconditional, busy, not reachable and no answer. Each is null
    /// when not set, and ResetToDefault returns all four to null.
    /// </summary>
    [Serializable]
    public class ForwardStateData
    {
        public CFU CallForwardUnconditional { get; set; }
        public CFB CallForwardBusy { get; set; }
        public CFNRC CallForwardNotReachable { get; set; }
        public CFNA CallForwardNoAnswer { get; set; }

        public ForwardStateData()
        {}

        internal void ResetToDefault()
        {
            CallForwardUnconditional = null;
            CallForwardBusy = null;
            CallForwardNotReachable = null;
            CallForwardNoAnswer = null;
        }

        public class CFU
        {
            public bool Enabled { get; set; }
            
            public string RedirectNumber { get; set; }

            public DateTime Timestamp { get; set; }

            /// <summary>
            /// A disabled rule, or one whose number is blank after trimming, stores null, so
            /// disabled rules never carry a number. Example: (true, "  ") gives Enabled true with
            /// no number.
            /// </summary>
            public CFU(bool enable,string redirectNumber,DateTime timestamp)
            {
                Enabled = enable;
                if (enable && redirectNumber.Trim().Length > 0)
                {
                    RedirectNumber = redirectNumber;
                }
                else { RedirectNumber = null; }
                Timestamp = timestamp;
            }

            public CFU(bool enable,string redirectNumber) : this(enable,redirectNumber, DateTime.UtcNow) { }
            public CFU() : this(false,"")
            { }


            /// <summary>
            /// Timestamp is not compared, so sending the same setting again later counts as equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                CFU other = obj as CFU;
                return (other != null) && Enabled.Equals(other.Enabled) && string.Equals(RedirectNumber, other.RedirectNumber);
            }

            public override int GetHashCode()
            {
                int hashCodeValue = 0;

                hashCodeValue &= Enabled.GetHashCode();
                if(RedirectNumber!=null)
                {
                    hashCodeValue &= RedirectNumber.GetHashCode();
                }
                hashCodeValue &= Timestamp.GetHashCode();

                return hashCodeValue;
            }

        }

        /// <summary>
        /// Same shape and constructor rules as CFU, for forwarding when busy.
        /// </summary>
        public class CFB
        {
            public bool Enabled { get; set; }
            
            public string RedirectNumber { get; set; }

            public DateTime Timestamp { get; set; }

            public CFB(bool enable, string redirectNumber,DateTime timestamp)
            {
                Enabled = enable;
                if (enable && redirectNumber.Trim().Length > 0)
                {
                    RedirectNumber = redirectNumber;
                }
                else { RedirectNumber = null; }
                Timestamp = timestamp;
            }

            public CFB(bool enable, string redirectNumber):this(enable,redirectNumber,DateTime.UtcNow) { }
            public CFB() : this(false, "")
            { }

            public override bool Equals(object obj)
            {
                CFB other = obj as CFB;
                return (other != null) && Enabled.Equals(other.Enabled) && string.Equals(RedirectNumber, other.RedirectNumber);
            }

            public override int GetHashCode()
            {
                int hashCodeValue = 0;

                hashCodeValue &= Enabled.GetHashCode();
                if (RedirectNumber != null)
                {
                    hashCodeValue &= RedirectNumber.GetHashCode();
                }
                hashCodeValue &= Timestamp.GetHashCode();

                return hashCodeValue;
            }
        }

        /// <summary>
        /// Same shape and constructor rules as CFU, for forwarding when not reachable.
        /// </summary>
        public class CFNRC
        {
            public bool Enabled { get; set; }
            
            public string RedirectNumber { get; set; }

            public DateTime Timestamp { get; set; }

            public CFNRC(bool enable, string redirectNumber,DateTime timestamp)
            {
                Enabled = enable;
                if (enable && redirectNumber.Trim().Length > 0)
                {
                    RedirectNumber = redirectNumber;
                }
                else { RedirectNumber = null; }
                Timestamp = timestamp;
            }
            public CFNRC(bool enable, string redirectNumber) : this(enable, redirectNumber, DateTime.UtcNow) { }
            public CFNRC() : this(false, "")
            { }

            public override bool Equals(object obj)
            {
                CFNRC other = obj as CFNRC;
                return (other != null) && Enabled.Equals(other.Enabled) && string.Equals(RedirectNumber, other.RedirectNumber);
            }

            public override int GetHashCode()
            {
                int hashCodeValue = 0;

                hashCodeValue &= Enabled.GetHashCode();
                if (RedirectNumber != null)
                {
                    hashCodeValue &= RedirectNumber.GetHashCode();
                }
                hashCodeValue &= Timestamp.GetHashCode();

                return hashCodeValue;
            }
        }

        /// <summary>
        /// Same fields as the other rules, but the constructor keeps any number while enabled.
        /// </summary>
        public class CFNA
        {
            public bool Enabled { get; set; }
            
            public string RedirectNumber { get; set; }

            public DateTime Timestamp { get; set; }

            public CFNA(bool enable, string redirectNumber, DateTime timestamp)
            {
                Enabled = enable;
                // No trim or length check here: (true, "") stores "" rather than null, and (false,
                // x) still stores null.
                if (enable)
                {
                    RedirectNumber = redirectNumber;
                }
                else { RedirectNumber = null; }
                Timestamp = timestamp;
            }
            public CFNA(bool enable, string redirectNumber) : this(enable, redirectNumber, DateTime.UtcNow) { }
            public CFNA() : this(false, "")
            { }

            public override bool Equals(object obj)
            {
                CFNA other = obj as CFNA;
                return (other != null) && Enabled.Equals(other.Enabled) && string.Equals(RedirectNumber, other.RedirectNumber);
            }

            public override int GetHashCode()
            {
                int hashCodeValue = 0;

                hashCodeValue &= Enabled.GetHashCode();
                if (RedirectNumber != null)
                {
                    hashCodeValue &= RedirectNumber.GetHashCode();
                }
                hashCodeValue &= Timestamp.GetHashCode();

                return hashCodeValue;
            }
        }

    }

    /// <summary>
    /// Absence state with a reason, an optional start and end, and the time it was recorded.
    /// </summary>
    [Serializable]
    public class AbsenceStateData
    {
        private bool active;
        private DateTime? endDateTime;
        private DateTime? startDateTime;
        private DateTime timestamp;
        private string reason;
        public bool Active{ get { return active; } set { active = value; } }
        public DateTime? EndDateTime { get { return endDateTime; } set { endDateTime = value; } }
        public DateTime? StartDateTime { get { return startDateTime; } set { startDateTime = value; } }
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }
        public string Reason { get { return reason; } set { reason = value; } }

        /// <summary>
        /// An empty reason is not stored and leaves reason null. The shorter constructors pass ""
        /// when no reason is given, so their reason is null.
        /// </summary>
        public AbsenceStateData(bool active, string reason, DateTime? startDateTime, DateTime? endDateTime, DateTime timestamp)
        {
            this.active = active;
            this.timestamp = timestamp;
            if (reason.Length > 0)
            {
                this.reason = reason;
            }
            this.startDateTime = startDateTime;
            this.endDateTime = endDateTime;
        }

        public AbsenceStateData() : this(false)
        {
        }

        public AbsenceStateData(bool active) : this(active,"",DateTime.UtcNow)
        {
        }

        public AbsenceStateData(bool active,string reason) : this(active,reason, DateTime.UtcNow)
        {
        }

        public AbsenceStateData(bool active,string reason,DateTime timestamp) : this(active,reason,null,null,timestamp)
        {
        }

        public AbsenceStateData(bool active,string reason,DateTime? startDateTime,DateTime? endDateTime) :this(active,reason,startDateTime,endDateTime,DateTime.UtcNow)
        {
        }

        /// <summary>
        /// Clears every field and stamps the current UTC time.
        /// </summary>
        internal void ResetToDefault()
        {
            active = false;
            timestamp = DateTime.UtcNow;
            reason = null;
            startDateTime = null;
            endDateTime = null;
        }

        /// <summary>
        /// Timestamp is ignored. The reason is compared only when both sides have one, so a null
        /// reason matches any reason, and each date must be absent on both sides or present and
        /// equal. Example: (true, "Vacation") equals (true) but not (false, "Vacation").
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if(!(obj is AbsenceStateData))
            {
                return false;
            }
            if(!active.Equals((obj as AbsenceStateData).active))
            {
                return false;
            }
            if ((reason!=null) && ((obj as AbsenceStateData).reason!=null) && !reason.Equals((obj as AbsenceStateData).reason))
            {
                return false;
            }
            if (startDateTime.HasValue != (obj as AbsenceStateData).startDateTime.HasValue)
            {
                return false;
            }
            else if (startDateTime.HasValue)
            {
                if (!startDateTime.Value.Equals((obj as AbsenceStateData).startDateTime.Value))
                {
                    return false;
                }
            }

            if (endDateTime.HasValue != (obj as AbsenceStateData).endDateTime.HasValue)
            {
                return false;
            }
            else if (endDateTime.HasValue)
            {
                if (!endDateTime.Value.Equals((obj as AbsenceStateData).endDateTime.Value))
                {
                    return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            int hashCodeValue = 0;
            if (startDateTime.HasValue)
            {
                hashCodeValue &= startDateTime.GetHashCode();
            }
            if (endDateTime.HasValue)
            {
                hashCodeValue &= endDateTime.GetHashCode();
            }
            if (reason != null)
            {
                return hashCodeValue &= active.GetHashCode() & reason.GetHashCode();
            }

            return hashCodeValue;
        }
    }

    /// <summary>
    /// Roaming country and coordinates, either of which may be absent, with the time they were set.
    /// </summary>
    [Serializable]
    public class LocationData
    {
        private DateTime timestamp;
        private RoamingStateData roamingStateData = null;
        private CoordinateData coordinateData = null;
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }
        public RoamingStateData RoamingState { get { return roamingStateData; } set { roamingStateData = value; } }
        public CoordinateData Coordinates { get { return coordinateData; } set { coordinateData = value; } }

        /// <summary>
        /// Assigning RoamingState through the property and coordinates through the field has the
        /// same effect; the timestamp is set to now.
        /// </summary>
        public LocationData(RoamingStateData roamingStateData, CoordinateData coordinateData)
        {
            RoamingState = roamingStateData;
            this.coordinateData = coordinateData;
            timestamp = DateTime.UtcNow;
        }
        public LocationData(CoordinateData coordinateData) : this(null, coordinateData)
        {
        }
        public LocationData(RoamingStateData roamingStateData) : this(roamingStateData, null)
        {
        }
        /// <summary>
        /// Used by the serializer; both parts stay null and the timestamp holds the default
        /// DateTime until elements fill them.
        /// </summary>
        public LocationData()
        {}

        /// <summary>
        /// Resets the parts in place rather than dropping them, so both must be non-null.
        /// Coordinates become empty strings and 0, while the roaming part becomes nulls.
        /// </summary>
        internal void ResetToDefault()
        {
            timestamp = DateTime.UtcNow;
            coordinateData.ResetToDefault();
            roamingStateData.ResetToDefault();
        }

        /// <summary>
        /// Both parts must be present on this instance and equal to the other's. CoordinateData
        /// does not override Equals, so coordinates compare by reference.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is LocationData) && (roamingStateData != null) && roamingStateData.Equals((obj as LocationData).roamingStateData) && (coordinateData != null) && coordinateData.Equals((obj as LocationData).coordinateData));
        }

        /// <summary>
        /// Combines the hashes of whichever parts exist and returns -1 when neither does.
        /// </summary>
        public override int GetHashCode()
        {
            if ((roamingStateData != null) && (coordinateData != null))
            {
                return roamingStateData.GetHashCode() & coordinateData.GetHashCode();
            }
            else if(roamingStateData!=null)
            {
                return roamingStateData.GetHashCode();
            }
            else if(coordinateData != null)
            {
                return coordinateData.GetHashCode();
            }

            return -1;
        }


        /// <summary>
        /// Applies the same resets as ResetToDefault but keeps the timestamp; both parts must be
        /// non-null.
        /// </summary>
        public void Privatize()
        {
            coordinateData.ResetToDefault();
            roamingStateData.ResetToDefault();
        }

        /// <summary>
        /// Latitude and longitude are kept as strings and carried as given, never parsed to
        /// numbers.
        /// </summary>
        [Serializable]
        public class CoordinateData
        {
            private string latitude;
            private string longitude;
            private int radiusInMeters;

            public string Latitude { get { return latitude; } set { latitude = value; } }
            public string Longitude { get { return longitude; } set { longitude = value; } }
            public int RadiusInMeters { get { return radiusInMeters; } set { radiusInMeters = value; } }

            public CoordinateData()
            {
                latitude = "";
                longitude = "";
                radiusInMeters = 0;
            }

            /// <summary>
            /// Example: "55.6;12.5;100" gives latitude "55.6", longitude "12.5" and radius 100.
            /// </summary>
            public CoordinateData(string locationString)
            {
                //latitude;longitude;radiusInMeters				
                string[] locationElements = locationString.Split(';');

                // Any other number of parts, such as "55.6;12.5", gives empty coordinates and
                // radius 0, the same as the parameterless constructor.
                if (locationElements.Length == 3)
                {
                    latitude = locationElements[0];
                    longitude = locationElements[1];
                    // Invariant culture with float style means "100.0" parses to 100, while "abc"
                    // or "100.5" fail. A failure marks the radius -1, which is distinct from the 0
                    // used for a string of the wrong shape.
                    if (!int.TryParse(locationElements[2], NumberStyles.Float, CultureInfo.InvariantCulture, out radiusInMeters))
                    {
                        radiusInMeters = -1;
                    }
                }
                else
                {
                    latitude = "";
                    longitude = "";
                    radiusInMeters = 0;
                }
            }

            public CoordinateData(string latitude, string longitude, int radiusInMeters)
            {
                this.latitude = latitude;
                this.longitude = longitude;
                this.radiusInMeters = radiusInMeters;
            }

            internal void ResetToDefault()
            {
                latitude = "";
                longitude = "";
                radiusInMeters = 0;
            }

        }

        /// <summary>
        /// Roaming country. It can also be written and read by hand through an XmlTextWriter or
        /// XmlTextReader, as well as by the serializer.
        /// </summary>
        [Serializable]
        public class RoamingStateData
        {
            private string countryCode;
            private string countryName;

            public string CountryCode { get { return countryCode; } set { countryCode = value; } }
            public string CountryName { get { return countryName; } set { countryName = value; } }

            public RoamingStateData(string countryCode, string countryName)
            {
                this.countryCode = countryCode;
                this.countryName = countryName;
            }
            public RoamingStateData():this("","")
            { }

            /// <summary>
            /// Sets both fields to null, not the empty strings the parameterless constructor uses.
            /// </summary>
            public void ResetToDefault()
            {
                countryName = null;
                countryCode = null;
            }

            /// <summary>
            /// A code equal to ownCountryCode (case-sensitive) blanks both fields to ""; any other
            /// non-empty code or name becomes "Private". Example: own "DK" turns "DK" into "",
            /// while "SE" becomes "Private".
            /// </summary>
            public void Privatize(string ownCountryCode)
            {
                // Don't change - is allowed info
                if (countryCode.Equals(ownCountryCode))
                {
                    countryCode = "";
                    countryName = "";
                }
                //Otherwise Privatize
                if ((countryCode != "") || (countryName != ""))
                {
                    countryCode = "Private";
                    countryName = "Private";
                }
            }

            /// <summary>
            /// Name and code are compared with case-sensitive string equality.
            /// </summary>
            public override bool Equals(object obj)
            {
                return ((obj is RoamingStateData) && countryName.Equals((obj as RoamingStateData).countryName) && countryCode.Equals((obj as RoamingStateData).countryCode));
            }

            public override int GetHashCode()
            {
                return countryName.GetHashCode() & countryCode.GetHashCode();
            }

            /// <summary>
            /// Writes two child elements inside whatever element the writer is currently in, so the
            /// caller opens and closes the parent.
            /// </summary>
            public void AsBody(XmlTextWriter xmlWriter)
            {
                xmlWriter.WriteElementString("countryCode", countryCode);
                xmlWriter.WriteElementString("countryName", countryName);
            }

            /// <summary>
            /// Reads child elements until Read lands on the first end tag. Unrecognized names are
            /// skipped, and fields whose elements are missing keep their previous values.
            /// </summary>
            public void FromBody(XmlTextReader xmlReader)
            {
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        switch (xmlReader.Name)
                        {
                            case "countryCode":
                                countryCode = xmlReader.ReadString();
                                break;
                            case "countryName":
                                countryName = xmlReader.ReadString();
                                break;


                        }
                    }
                    else if (xmlReader.NodeType == XmlNodeType.EndElement)
                    {
                        break;
                    }
                }
            }

        }
    }

    /// <summary>
    /// Aggregate presence state together with the time it was set.
    /// </summary>
    [Serializable]
    public class AggregateStateData
    {
        public AggregateState State { get; set; }
        public DateTime Timestamp { get; set; }

        public AggregateStateData(AggregateState state)
        {
            State = state;
            Timestamp = DateTime.UtcNow;
        }

        /// <summary>
        /// Used by the serializer: State stays Ringing, the enum's zero value, and Timestamp keeps
        /// the default DateTime until elements fill them.
        /// </summary>
        public AggregateStateData()
        {
        }

        public void ResetToDefault()
        {
            // Idle is also the aggregate given to a new RenlaRaData by its short constructors.
            State = AggregateState.Idle;
            Timestamp = DateTime.UtcNow;
        }

    }

    /// <summary>
    /// The first six members run from 0 to 5 in the order Ringing to Offline. These values differ
    /// from the ranks used in AddPresence; for example, Busy is rank 0 but value 1.
    /// </summary>
    public enum AggregateState
    {
        Ringing,
        Busy,
        DND,
        Away,
        Idle,
        Offline,
        // names ZyDesk's mobile presence uses
        NoAnswer = 6,
        /// <summary>
        /// Active and DnD share Idle's and DND's values, so either name parses to the same state as
        /// the original.
        /// </summary>
        Active = Idle,
        DnD = DND,
    }

    /// <summary>
    /// Serialized by name through RenlaRaData.PresenceProvider, so renaming a member changes the
    /// text in bodies and makes old text parse as UNKNOWN.
    /// </summary>
    public enum PresenceProvider
    {
        UNKNOWN=0,
        TDC_MOBILE_PRESENCE, // 1
        TELIA_MOBILE_PRESENCE,
        BELVEREX_DK_MOBILE_PRESENCE,
        BELVEREX_NO_MOBILE_PRESENCE,
        AINACOM_MOBILE_PRESENCE,
        MICROSOFT_LYNC_PRESENCE,
        BROADWORKS_MOBILE_PRESENCE,
        TELIA_SONERA_MOBILE_PRESENCE,
        GATEKEEPER_SMARTPHONE_ANDROID,
        GENERIC_SIP_PRESENCE
    }

    /// <summary>
    /// ConvertPresenceStateToAggregate ranks these states. A new member falls to its default case
    /// and ranks -1 until it is mapped there.
    /// </summary>
    public enum PresenceState
    {
        Unknown, 
        Idle,
        Busy, 
        Off, 
        BusyQueue, 
        OnHold,
        DoNotDisturb, 
        Away,
        Online, 
        Offline,
        BeRightBack, 
        Ringing
    }

    /// <summary>
    /// Stored as an enum property on RenlaRaData, so the serializer writes the member name.
    /// </summary>
    public enum PresenceType
    {
        OTHER = 0, // Unspecific
        OFFICE, // Office
        MOBILE, // Mobile
        PHONE, // Smart Phone
        LYNC, // Lync
        SAMETIME, // Sametime
        CUP, // Lotus CUP
        SUX,
        HANGOUTS // Hangout
    }

    /// <summary>
    /// The key AddPresence uses to decide between replacing a stored entry and appending a new one.
    /// </summary>
    public enum PresentType
    {
        Unknown,
        PhoneState,
        EndPointState,
        UserState,
        CalendarState
    }

}
