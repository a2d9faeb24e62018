/*
 * Defines the general mobile presence container and the state records it carries: call state, call
 * forwarding, roaming country, do-not-disturb and location, plus a separate availability record.
 * MobileData creates each record inline, and its ResetToDefault resets all five in place. Each
 * record takes a timestamp, defaulting to the current UTC time, but Equals and GetHashCode use its
 * content only, so records taken at different times match when the state is the same. Privatize
 * methods strip the other party, a foreign country or the coordinates from a record. The
 * forwarding and roaming records can also write themselves as XML elements and read them back.
 */
using System;

namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    /// <summary>
    /// Data type for mobile that all 
    /// mobile presence types should implement
    /// </summary>
    [Serializable]
    public class MobileData : MobilePresenceDataType
    {
        public PhoneStateData PhoneStateData { get { return _phoneStateData; } set { _phoneStateData = value; } }
        public ForwardStateData ForwardStateData { get { return _forwardStateData; } set { _forwardStateData = value; } }
        public RoamingStateData RoamingStateData { get { return _roamingStateData; } set { _roamingStateData = value; } }
        public DNDStateData DndStateData { get { return _dndStateData; } set { _dndStateData = value; } }
        public LocationData LocationData { get { return _locationData; } set { _locationData = value; } }
        public string VPNID { get { return vPNID; } set { vPNID = value; } }

        /// <summary>
        /// Has no initializer and ResetToDefault does not touch it, so it stays null until set.
        /// </summary>
        private string vPNID;
        /// <summary>
        /// Created inline so all five records exist from construction; ResetToDefault calls into
        /// them without null checks.
        /// </summary>
        private PhoneStateData _phoneStateData = new PhoneStateData();
        private ForwardStateData _forwardStateData = new ForwardStateData();
        private RoamingStateData _roamingStateData = new RoamingStateData();
        private DNDStateData _dndStateData = new DNDStateData();
        private LocationData _locationData = new LocationData();



        /// <summary>
        /// Constructor
        /// </summary>
        public MobileData(MobilePresenceType type, string mSISDN)
            : base(type, mSISDN)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        public MobileData(string mSISDN)
            : base(MobilePresenceType.UNKNOWN, mSISDN)
        { }

        /// <summary>
        /// Empty constructor
        /// </summary>
        public MobileData()
            : base(MobilePresenceType.UNKNOWN, "")
        { }

        /// <summary>
        /// Resets the five records in place. VPNID and the base MSISDN, type and timestamp keep
        /// their values.
        /// </summary>
        public override void ResetToDefault()
        {
            _phoneStateData.ResetToDefault();
            _forwardStateData.ResetToDefault();
            _roamingStateData.ResetToDefault();
            _dndStateData.ResetToDefault();
            _locationData.ResetToDefault();
        }
    }

    /// <summary>
    /// Call state for one subscriber: the state, the calling and called numbers, a call identifier
    /// and the time the record was taken.
    /// </summary>
    [Serializable]
    public class PhoneStateData
    {
        public MobilePhoneState State { get { return state; } set { state = value; } }
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }
        public string CallingPhonenumber { get { return callingPhonenumber; } set { callingPhonenumber = value; } }
        public string CalledPhonenumber { get { return calledPhonenumber; } set { calledPhonenumber = value; } }
        public string CallID { get { return callID; } set { callID = value; } }

        private MobilePhoneState state;
        private DateTime timestamp;
        private string callingPhonenumber;
        private string calledPhonenumber;
        private string callID;

        /// <summary>
        /// Constructor
        /// </summary>
        public PhoneStateData(MobilePhoneState state, string callingPhonenumber, string calledPhonenumber, string callID, DateTime timestamp)
        {
            this.state = state;
            this.timestamp = timestamp;
            this.callingPhonenumber = callingPhonenumber;
            this.calledPhonenumber = calledPhonenumber;
            this.callID = callID;
        }

        /// <summary>
        /// Constructor with default timestamp
        /// </summary>
        public PhoneStateData(MobilePhoneState state, string callingPhonenumber, string calledPhonenumber, string callID)
            : this(state, callingPhonenumber, calledPhonenumber, callID, DateTime.UtcNow)
        { }

        /// <summary>
        /// The state-only overloads set both numbers and the call ID to empty strings. Without a
        /// timestamp they use the current UTC time, and the parameterless constructor starts in
        /// Unknown.
        /// </summary>
        public PhoneStateData(MobilePhoneState state, DateTime timestamp)
            : this(state, "", "", "", timestamp)
        { }

        public PhoneStateData(MobilePhoneState state)
            : this(state, DateTime.UtcNow)
        { }

        /// <summary>
        /// Empty constructor
        /// </summary>
        public PhoneStateData()
            : this(MobilePhoneState.Unknown)
        { }

        /// <summary>
        /// When ownPhoneNumber is the caller, the called number becomes "Private"; when it is the
        /// called number, the caller becomes "Private". For example, with caller 111 and called
        /// 222, Privatize("222") turns 111 into Private and keeps 222. No match leaves both
        /// numbers, and a match on both replaces only the called number.
        /// </summary>
        public void Privatize(string ownPhoneNumber)
        {
            if(ownPhoneNumber == callingPhonenumber)
                calledPhonenumber = "Private";
            else if(ownPhoneNumber == calledPhonenumber)
                callingPhonenumber = "Private";
        }

        /// <summary>
        /// Goes through the property setters, back to Unknown and empty strings, and takes a fresh
        /// UTC timestamp.
        /// </summary>
        internal void ResetToDefault()
        {
            State = MobilePhoneState.Unknown;
            Timestamp = DateTime.UtcNow;
            CallingPhonenumber = "";
            CalledPhonenumber = "";
            CallID = "";
        }

        /// <summary>
        /// Requires the same type, state, both numbers and CallID, with the strings compared
        /// ordinally; Timestamp is not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is PhoneStateData) &&
                state.Equals((obj as PhoneStateData).state) &&
                callingPhonenumber.Equals((obj as PhoneStateData).callingPhonenumber) &&
                calledPhonenumber.Equals((obj as PhoneStateData).calledPhonenumber) &&
                callID.Equals((obj as PhoneStateData).callID);
        }

        /// <summary>
        /// ANDs together the same four fields Equals compares, so records that Equals matches get
        /// the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return state.GetHashCode() &
                callingPhonenumber.GetHashCode() &
                calledPhonenumber.GetHashCode() &
                callID.GetHashCode();
        }
    }


    /// <summary>
    /// Call forwarding state with the number calls are redirected to; it defaults to Disabled with
    /// an empty number.
    /// </summary>
    [Serializable]
    public class ForwardStateData
    {
        public MobileForwardState State { get { return state; } set { state = value; } }
        public string RedirectNumber { get { return redirectNumber; } set { redirectNumber = value; } }
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }

        private MobileForwardState state;
        private string redirectNumber;
        private DateTime timestamp;

        /// <summary>
        /// Constructor
        /// </summary>
        public ForwardStateData(MobileForwardState state, string redirectNumber, DateTime timestamp)
        {
            this.state = state;
            this.redirectNumber = redirectNumber;
            this.timestamp = timestamp;
        }

        public ForwardStateData(MobileForwardState state, string redirectNumber)
            : this(state, redirectNumber, DateTime.UtcNow)
        { }

        /// <summary>
        /// Empty constructor
        /// </summary>
        public ForwardStateData()
            : this(MobileForwardState.Disabled, "")
        { }

        internal void ResetToDefault()
        {
            State = MobileForwardState.Disabled;
            RedirectNumber = "";
            Timestamp = DateTime.UtcNow;
        }

        /// <summary>
        /// XORs state and redirect number, the two fields Equals compares; the timestamp affects
        /// neither.
        /// </summary>
        public override int GetHashCode()
        {
            return state.GetHashCode() ^ redirectNumber.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return (obj is ForwardStateData) &&
                state.Equals((obj as ForwardStateData).state) &&
                redirectNumber.Equals((obj as ForwardStateData).redirectNumber);
        }

        /// <summary>
        /// Writes three sibling elements at the writer's current position, so any enclosing element
        /// is up to the caller. State is written by enum name, which FromBody's Enum.IsDefined
        /// check accepts. The timestamp is written with DateTime.ToString in the current culture.
        /// </summary>
        public void AsBody(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("state", state.ToString());
            xmlWriter.WriteElementString("redirectNumber", redirectNumber);
            xmlWriter.WriteElementString("timestamp", timestamp.ToString());
        }

        /// <summary>
        /// Reads nodes until Read lands on an end element or the input ends. It fills fields from
        /// the element names it recognises and skips any others. A field whose element is absent
        /// keeps its current value.
        /// </summary>
        public void FromBody(System.Xml.XmlTextReader xmlReader)
        {
            while (xmlReader.Read())
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    switch (xmlReader.Name)
                    {
                        case "state":
                            // A string that is not an exact member name, such as an empty string,
                            // falls back to Disabled, so Enum.Parse is only reached with a valid
                            // name.
                            string stateString = xmlReader.ReadString();
                            state = Enum.IsDefined(typeof(MobileForwardState), stateString) ? (MobileForwardState)Enum.Parse(typeof(MobileForwardState), stateString) : MobileForwardState.Disabled;
                            break;
                        case "redirectNumber":
                            redirectNumber = xmlReader.ReadString();
                            break;
                        case "timestamp":
                            // On failure TryParse still writes DateTime.MinValue into the field,
                            // so an unreadable timestamp replaces the previous one.
                            DateTime.TryParse(xmlReader.ReadString(), out timestamp);
                            break;
                    }
                }
                else if (xmlReader.NodeType == System.Xml.XmlNodeType.EndElement)
                    return;
            }
        }
    }


    /// <summary>
    /// Roaming country as a code and a name, with the time the record was taken; both strings
    /// default to empty.
    /// </summary>
    [Serializable]
    public class RoamingStateData
    {
        public string CountryCode { get { return countryCode; } set { countryCode = value; } }
        public string CountryName { get { return countryName; } set { countryName = value; } }
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }

        private string countryCode;
        private string countryName;
        private DateTime timestamp;

        public RoamingStateData(string countryCode, string countryName, DateTime timestamp)
        {
            this.countryCode = countryCode;
            this.countryName = countryName;
            this.timestamp = timestamp;
        }

        public RoamingStateData()
            : this("", "")
        { }

        public RoamingStateData(string countryCode, string countryName)
            : this(countryCode, countryName, DateTime.UtcNow)
        { }

        /// <summary>
        /// Clears both country fields and takes a fresh UTC timestamp.
        /// </summary>
        public void ResetToDefault()
        {
            CountryName = "";
            CountryCode = "";
            Timestamp = DateTime.UtcNow;
        }

        /// <summary>
        /// A record in the subscriber's own country becomes empty, and one in any other country
        /// becomes "Private" in both fields. For example, with own code 45, code 45 gives "" and
        /// "", and code 46 gives "Private" and "Private". A record already empty stays empty.
        /// </summary>
        public void Privatize(string ownCountryCode)
        {
            if(countryCode.Equals(ownCountryCode))
            {
                countryCode = "";
                countryName = "";
            }
            // Runs after the home-country test, so a cleared record stays empty, while a non-empty
            // code or name turns both fields into "Private".
            if (countryCode != "" || countryName != "")
            {
                countryCode = "Private";
                countryName = "Private";
            }
        }

        /// <summary>
        /// Compares name and code ordinally; Timestamp does not take part.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is RoamingStateData) &&
                countryName.Equals((obj as RoamingStateData).countryName) &&
                countryCode.Equals((obj as RoamingStateData).countryCode);
        }

        public override int GetHashCode()
        {
            return countryName.GetHashCode() &
                countryCode.GetHashCode();
        }

        /// <summary>
        /// Writes three sibling elements with no wrapper, and the timestamp in the current
        /// culture's DateTime.ToString form, for FromBody to read back.
        /// </summary>
        public void AsBody(System.Xml.XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteElementString("countryCode", countryCode);
            xmlWriter.WriteElementString("countryName", countryName);
            xmlWriter.WriteElementString("timestamp", timestamp.ToString());
        }

        /// <summary>
        /// Reads until the first end element or the end of input and skips unknown element names. A
        /// timestamp that fails to parse becomes DateTime.MinValue.
        /// </summary>
        public void FromBody(System.Xml.XmlTextReader xmlReader)
        {
            while (xmlReader.Read())
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    switch (xmlReader.Name)
                    {
                        case "countryCode":
                            countryCode = xmlReader.ReadString();
                            break;
                        case "countryName":
                            countryName = xmlReader.ReadString();
                            break;
                        case "timestamp":
                            DateTime.TryParse(xmlReader.ReadString(), out timestamp);
                            break;
                    }
                }
                else if (xmlReader.NodeType == System.Xml.XmlNodeType.EndElement)
                    return;
            }
        }
    }


    /// <summary>
    /// Do-not-disturb state: whether it is on, an optional start and end, a reason, and the time
    /// the record was taken.
    /// </summary>
    [Serializable]
    public class DNDStateData
    {
        public bool Active { get { return active; } set { active = value; } }
        public DateTime? EndDateTime { get { return endDateTime; } set { endDateTime = value; } }
        public DateTime? StartDateTime { get { return startDateTime; } set { startDateTime = value; } }
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }
        public string Reason { get { return reason; } set { reason = value; } }

        private bool active;
        private DateTime? endDateTime;
        private DateTime? startDateTime;
        private DateTime timestamp;
        private string reason;

        public DNDStateData(bool active, string reason, DateTime? startDateTime, DateTime? endDateTime, DateTime timestamp)
        {
            this.active = active;
            this.timestamp = timestamp;
            this.reason = reason;
            this.startDateTime = startDateTime;
            this.endDateTime = endDateTime;
        }

        /// <summary>
        /// Every overload chains to the five-argument constructor. A missing timestamp becomes the
        /// current UTC time, and a missing start or end becomes null.
        /// </summary>
        public DNDStateData()
            : this(false)
        { }

        public DNDStateData(bool active)
            : this(active, "", DateTime.UtcNow)
        { }

        public DNDStateData(bool active, string reason)
            : this(active, reason, DateTime.UtcNow)
        { }

        public DNDStateData(bool active, string reason, DateTime timestamp)
            : this(active, reason, null, null, timestamp)
        { }

        public DNDStateData(bool active, string reason, DateTime? startDateTime, DateTime? endDateTime)
            : this(active, reason, startDateTime, endDateTime, DateTime.UtcNow)
        { }

        /// <summary>
        /// Turns DND off, clears the reason and both optional times, and takes a fresh UTC
        /// timestamp.
        /// </summary>
        internal void ResetToDefault()
        {
            Active = false;
            Timestamp = DateTime.UtcNow;
            Reason = "";
            StartDateTime = null;
            EndDateTime = null;
        }

        /// <summary>
        /// Compares Active and Reason, then each optional time: both missing is equal, one missing
        /// is not, and two present times must be equal. Timestamp is ignored.
        /// </summary>
        public override bool Equals(object obj)
        {

            if ((obj is DNDStateData) &&
                active.Equals((obj as DNDStateData).active) &&
                reason.Equals((obj as DNDStateData).reason))
            {
                if (startDateTime.HasValue == (obj as DNDStateData).startDateTime.HasValue)
                {
                    if (startDateTime.HasValue && !startDateTime.Value.Equals((obj as DNDStateData).startDateTime.Value))
                        return false;
                }
                else
                    return false;
                if (endDateTime.HasValue == (obj as DNDStateData).endDateTime.HasValue)
                {
                    if (endDateTime.HasValue && !endDateTime.Value.Equals((obj as DNDStateData).endDateTime.Value))
                        return false;
                }
                else
                    return false;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the fields Equals compares, joined with bitwise AND, and includes start and end
        /// only when they have values.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            if (startDateTime.HasValue)
                hash &= startDateTime.GetHashCode();
            if (endDateTime.HasValue)
                hash &= endDateTime.GetHashCode();
            return hash &
                active.GetHashCode() &
                reason.GetHashCode();
        }


    }

    /// <summary>
    /// Whether location sharing is active, the coordinates, and the time the record was taken.
    /// </summary>
    [Serializable]
    public class LocationData
    {
        public bool Active { get { return active; } set { active = value; } }
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }
        public LocationCoordinateData LocationCordinates { get { return locationCordinates; } set { locationCordinates = value; } }

        private bool active;
        private DateTime timestamp;
        private LocationCoordinateData locationCordinates;

        public LocationData(bool active, LocationCoordinateData locationCordinates, DateTime timestamp)
        {
            this.active = active;
            this.timestamp = timestamp;
            this.locationCordinates = locationCordinates;
        }

        public LocationData()
            : this(false)
        { }

        /// <summary>
        /// Starts with an empty coordinate object rather than null, so ResetToDefault, Privatize,
        /// Equals and GetHashCode have an instance to use.
        /// </summary>
        public LocationData(bool active)
            : this(active, new LocationCoordinateData())
        { }

        /// <summary>
        /// Parses the coordinate string with the LocationCoordinateData string constructor, so a
        /// string in the wrong shape yields empty coordinates instead of an error.
        /// </summary>
        public LocationData(bool active, string locationCordinates)
            : this(active, new LocationCoordinateData(locationCordinates))
        { }

        public LocationData(bool active, LocationCoordinateData locationCordinates)
            : this(active, locationCordinates, DateTime.UtcNow)
        { }

        /// <summary>
        /// Resets the existing coordinate object in place, so any other holder of that instance
        /// sees it cleared too.
        /// </summary>
        internal void ResetToDefault()
        {
            Active = false;
            Timestamp = DateTime.UtcNow;
            LocationCordinates.ResetToDefault();
        }

        /// <summary>
        /// LocationCoordinateData does not override Equals or GetHashCode, so coordinates compare
        /// by reference. Two records are equal only when Active matches and they share the same
        /// coordinate instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is LocationData) &&
                active.Equals((obj as LocationData).active) &&
                locationCordinates.Equals((obj as LocationData).locationCordinates);
        }

        public override int GetHashCode()
        {
            return active.GetHashCode() &
                locationCordinates.GetHashCode();
        }

        /// <summary>
        /// Clears latitude, longitude and radius in place, and leaves Active and Timestamp as they
        /// were.
        /// </summary>
        public void Privatize()
        {
            locationCordinates.ResetToDefault();
        }


        /// <summary>
        /// Keeps latitude and longitude as the strings given; only the radius is numeric.
        /// </summary>
        [Serializable]
        public class LocationCoordinateData
        {
            private string latitude;
            private string longitude;
            private int radiusInMeters;

            public LocationCoordinateData()
            {
                latitude = "";
                longitude = "";
                radiusInMeters = 0;
            }
            /// <summary>
            /// Expects exactly three ';'-separated parts. For example, "55.6;12.5;100" gives
            /// latitude "55.6", longitude "12.5" and radius 100, while "55.6;12.5" has two parts
            /// and gives empty strings and 0.
            /// </summary>
            public LocationCoordinateData(string locationString)
            {
                string[] sa = locationString.Split(new char[] { ';' });
                if (sa.Length == 3)
                {
                    latitude = sa[0];
                    longitude = sa[1];
                    // Parses with the invariant culture and NumberStyles.Float. A radius that does
                    // not parse as an int, such as "abc", is stored as -1, which keeps it apart
                    // from the 0 used for a string in the wrong shape.
                    if (!int.TryParse(sa[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out radiusInMeters))
                        radiusInMeters = -1;
                }
                else
                {
                    latitude = "";
                    longitude = "";
                    radiusInMeters = 0;
                }
            }

            public LocationCoordinateData(string latitude, string longitude, int radiusInMeters)
            {
                this.latitude = latitude;
                this.longitude = longitude;
                this.radiusInMeters = radiusInMeters;
            }
            public string Latitude
            {
                get { return latitude; }
                set { latitude = value; }
            }

            public string Longitude
            {
                get { return longitude; }
                set { longitude = value; }
            }

            public int RadiusInMeters
            {
                get { return radiusInMeters; }
                set { radiusInMeters = value; }
            }

            internal void ResetToDefault()
            {
                latitude = "";
                longitude = "";
                radiusInMeters = 0;
            }
        }
    }


    /// <summary>
    /// Phone state with a timestamp. Equals and GetHashCode use only the phone state, and
    /// MobileData does not hold this record.
    /// </summary>
    [Serializable]
    public class AvailabilityStateData
    {
        public MobilePhoneState PhoneState { get { return phoneState; } set { phoneState = value; } }
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }

        private MobilePhoneState phoneState;
        private DateTime timestamp;

        public AvailabilityStateData(MobilePhoneState phoneState, DateTime timestamp)
        {
            this.phoneState = phoneState;
            this.timestamp = timestamp;
        }

        public AvailabilityStateData(MobilePhoneState phoneState)
            : this(phoneState, DateTime.UtcNow)
        { }

        public AvailabilityStateData()
            : this(MobilePhoneState.Unknown, DateTime.UtcNow)
        { }

        internal void ResetToDefault()
        {
            PhoneState = MobilePhoneState.Unknown;
            Timestamp = DateTime.UtcNow;
        }

        public override bool Equals(object obj)
        {
            return (obj is AvailabilityStateData) &&
                phoneState.Equals((obj as AvailabilityStateData).phoneState);
        }

        public override int GetHashCode()
        {
            return phoneState.GetHashCode();
        }
    }
}
