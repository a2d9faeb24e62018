/*
 * Holds one mobile user's number, phone state, message, and optional roaming, call partner,
 * forwarding and location, all exposed read-only. Everything except location is fixed at
 * construction; the shorter constructors pass null for the fields they omit.
 */
namespace Brivevan.Cs.Mod.Presence.MobilePresence
{
    /// <summary>
    /// Mobile user data
    /// </summary>
    public class MobileUser
    {
        public string Phonenumber { get { return phonenumber; } }
        public string Roaming { get { return roaming; } }
        public MobilePhoneState Status { get { return status; } }
        public string TalkingTo { get { return talkingTo; } }
        public string Forwarded { get { return forwarded; } }
        public string Message { get { return message; } }
        public string Latitude { get { return latitude; } }
        public string Longitude { get { return longitude; } }
        public int LocationPrecision { get { return locationPrecision; } }
        /// <summary>
        /// Latitude and longitude start null, so location counts as present only after SetLocation
        /// stores non-null values for both.
        /// </summary>
        public bool HasLocationData { get { return latitude != null && longitude != null; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public MobileUser(string phonenumber, MobilePhoneState status, string message)
            : this(phonenumber, status, message, null)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        public MobileUser(string phonenumber, MobilePhoneState status, string message, string roaming)
            : this(phonenumber, status, message, roaming, null, null)
        { }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public MobileUser(string phonenumber, MobilePhoneState status, string message, string roaming, string talkingTo, string forwarded)
        {
            this.phonenumber = phonenumber;
            this.status = status;
            this.roaming = roaming;
            this.talkingTo = talkingTo;
            this.forwarded = forwarded;
            this.message = message;
        }

        /// <summary>
        /// Location can only be set here after construction. The radius is stored as
        /// LocationPrecision, and passing null for either coordinate makes HasLocationData false
        /// again.
        /// </summary>
        public void SetLocation(string latitude, string longitude, int radius)
        {
            this.latitude = latitude;
            this.longitude = longitude;
            this.locationPrecision = radius;
        }

        // Variables
        private string phonenumber;
        private string roaming;
        private MobilePhoneState status;
        private string talkingTo = null;
        private string forwarded = null;
        private string message;
        private string latitude = null;
        private string longitude = null;
        private int locationPrecision;   // radius value, in meters
    }
}
